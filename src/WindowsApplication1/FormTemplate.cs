/*
 * Builds a window whose bordered base panel holds a Facade data label, two radio buttons with
 * Stairway preselected, and an inner panel of four labelled combo boxes for wall material, window,
 * insulation and ventilation.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class FormTemplate : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panelFacadeBase;
        private Panel panelFacadeStairway;
        private Label label1;
        private Label label3;
        private Label label2;
        private ComboBox comboBoxSWVentilation;
        private Label label4;
        private ComboBox comboBoxSWInsulation;
        private ComboBox comboBoxSWWallMaterial;
        private ComboBox comboBoxSwWindow;
        private RadioButton radioButtonModelFacade;
        private RadioButton radioButtonStairwayFacade;
        private Label labelFacadeData;

        public FormTemplate()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Layout is suspended on both panels and the form while the controls are created and
        /// positioned, then resumed so the layout is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFacadeBase = new System.Windows.Forms.Panel();
            this.panelFacadeStairway = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSWVentilation = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSWInsulation = new System.Windows.Forms.ComboBox();
            this.comboBoxSWWallMaterial = new System.Windows.Forms.ComboBox();
            this.comboBoxSwWindow = new System.Windows.Forms.ComboBox();
            this.radioButtonModelFacade = new System.Windows.Forms.RadioButton();
            this.radioButtonStairwayFacade = new System.Windows.Forms.RadioButton();
            this.labelFacadeData = new System.Windows.Forms.Label();
            this.panelFacadeBase.SuspendLayout();
            this.panelFacadeStairway.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFacadeBase
            // 
            this.panelFacadeBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFacadeBase.Controls.Add(this.radioButtonModelFacade);
            this.panelFacadeBase.Controls.Add(this.radioButtonStairwayFacade);
            this.panelFacadeBase.Controls.Add(this.labelFacadeData);
            this.panelFacadeBase.Controls.Add(this.panelFacadeStairway);
            this.panelFacadeBase.Location = new System.Drawing.Point(0, 24);
            this.panelFacadeBase.Name = "panelFacadeBase";
            this.panelFacadeBase.Size = new System.Drawing.Size(954, 508);
            this.panelFacadeBase.TabIndex = 41;
            // 
            // panelFacadeStairway
            // 
            this.panelFacadeStairway.Controls.Add(this.label1);
            this.panelFacadeStairway.Controls.Add(this.label3);
            this.panelFacadeStairway.Controls.Add(this.label2);
            this.panelFacadeStairway.Controls.Add(this.comboBoxSWVentilation);
            this.panelFacadeStairway.Controls.Add(this.label4);
            this.panelFacadeStairway.Controls.Add(this.comboBoxSWInsulation);
            this.panelFacadeStairway.Controls.Add(this.comboBoxSWWallMaterial);
            this.panelFacadeStairway.Controls.Add(this.comboBoxSwWindow);
            this.panelFacadeStairway.Location = new System.Drawing.Point(4, 96);
            this.panelFacadeStairway.Name = "panelFacadeStairway";
            this.panelFacadeStairway.Size = new System.Drawing.Size(915, 358);
            this.panelFacadeStairway.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 7, 25, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Wall material:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 69);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 7, 25, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Insulation:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 41);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 7, 25, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Window:";
            // 
            // comboBoxSWVentilation
            // 
            this.comboBoxSWVentilation.FormattingEnabled = true;
            this.comboBoxSWVentilation.Items.AddRange(new object[] {
            "None",
            "Slit in window",
            "Hole in wall",
            "Silenced vent"});
            this.comboBoxSWVentilation.Location = new System.Drawing.Point(110, 99);
            this.comboBoxSWVentilation.Name = "comboBoxSWVentilation";
            this.comboBoxSWVentilation.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSWVentilation.TabIndex = 30;
            this.comboBoxSWVentilation.Text = "None";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 99);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 7, 25, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Ventilation:";
            // 
            // comboBoxSWInsulation
            // 
            this.comboBoxSWInsulation.FormattingEnabled = true;
            this.comboBoxSWInsulation.Items.AddRange(new object[] {
            "Mineral wool",
            "Sawdust",
            "Other",
            "Unknown or none"});
            this.comboBoxSWInsulation.Location = new System.Drawing.Point(110, 69);
            this.comboBoxSWInsulation.Name = "comboBoxSWInsulation";
            this.comboBoxSWInsulation.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSWInsulation.TabIndex = 29;
            this.comboBoxSWInsulation.Text = "Mineral wool";
            // 
            // comboBoxSWWallMaterial
            // 
            this.comboBoxSWWallMaterial.FormattingEnabled = true;
            this.comboBoxSWWallMaterial.Items.AddRange(new object[] {
            "Wood, light",
            "Wood, heavy",
            "Masonry/concrete",
            "Sheet metal",
            "Other light",
            "Asbestos"});
            this.comboBoxSWWallMaterial.Location = new System.Drawing.Point(110, 14);
            this.comboBoxSWWallMaterial.Name = "comboBoxSWWallMaterial";
            this.comboBoxSWWallMaterial.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSWWallMaterial.TabIndex = 27;
            this.comboBoxSWWallMaterial.Text = "Wood, light";
            // 
            // comboBoxSwWindow
            // 
            this.comboBoxSwWindow.FormattingEnabled = true;
            this.comboBoxSwWindow.Items.AddRange(new object[] {
            "2 separate glasses",
            "Coupled window",
            "Special noise window",
            "Single glazing",
            "Double glazing",
            "Triple glazing",
            "No windows"});
            this.comboBoxSwWindow.Location = new System.Drawing.Point(110, 41);
            this.comboBoxSwWindow.Name = "comboBoxSwWindow";
            this.comboBoxSwWindow.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSwWindow.TabIndex = 28;
            this.comboBoxSwWindow.Text = "2 separate glasses";
            // 
            // radioButtonModelFacade
            // 
            this.radioButtonModelFacade.AutoSize = true;
            this.radioButtonModelFacade.Location = new System.Drawing.Point(6, 65);
            this.radioButtonModelFacade.Name = "radioButtonModelFacade";
            this.radioButtonModelFacade.Size = new System.Drawing.Size(82, 17);
            this.radioButtonModelFacade.TabIndex = 40;
            this.radioButtonModelFacade.Text = "Calculations";
            this.radioButtonModelFacade.UseVisualStyleBackColor = true;
            // 
            // radioButtonStairwayFacade
            // 
            this.radioButtonStairwayFacade.AutoSize = true;
            this.radioButtonStairwayFacade.Checked = true;
            this.radioButtonStairwayFacade.Location = new System.Drawing.Point(6, 42);
            this.radioButtonStairwayFacade.Name = "radioButtonStairwayFacade";
            this.radioButtonStairwayFacade.Size = new System.Drawing.Size(65, 17);
            this.radioButtonStairwayFacade.TabIndex = 39;
            this.radioButtonStairwayFacade.TabStop = true;
            this.radioButtonStairwayFacade.Text = "Stairway";
            this.radioButtonStairwayFacade.UseVisualStyleBackColor = true;
            // 
            // labelFacadeData
            // 
            this.labelFacadeData.AutoSize = true;
            this.labelFacadeData.Location = new System.Drawing.Point(3, 10);
            this.labelFacadeData.Name = "labelFacadeData";
            this.labelFacadeData.Size = new System.Drawing.Size(67, 13);
            this.labelFacadeData.TabIndex = 38;
            this.labelFacadeData.Text = "Facade data";
            // 
            // FormTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 622);
            this.Controls.Add(this.panelFacadeBase);
            this.Name = "FormTemplate";
            this.Text = "FormTemplate";
            this.panelFacadeBase.ResumeLayout(false);
            this.panelFacadeBase.PerformLayout();
            this.panelFacadeStairway.ResumeLayout(false);
            this.panelFacadeStairway.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
