/*
 * Checks that MaterialData scales its second constructor value by 10^9 but stores setMatData
 * values as given. Also checks that a new FormTemplate opens with the stairway facade chosen and
 * its four material lists filled.
 */
using System.Linq;
using System.Windows.Forms;
using Stairway;
using WindowsApplication1;
using Xunit;

// The forms share Mono's one drawing back end, which does not take two test classes at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Stairway.Tests
{
    public class OtherTests
    {
        [Fact]
        public void MaterialDataKeepsEModulusInPascal()
        {
            MaterialData m = new MaterialData(2500, 70, 0.22, 0.01, 1.21, 343);
            // Only the second value is scaled, from 70 to 70e9; setMatData below stores all six
            // unchanged.
            Assert.Equal(new double[] { 2500, 70e9, 0.22, 0.01, 1.21, 343 }, m.getMatData());
            m.setMatData(1, 2, 3, 4, 5, 6);
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, m.getMatData());
        }

        [Fact]
        public void FormTemplateShowsFacadeChoices()
        {
            FormTemplate f = new FormTemplate();
            f.Show();
            // Find with searchAllChildren set to true reaches controls nested inside containers.
            Assert.True(((RadioButton)f.Controls.Find("radioButtonStairwayFacade", true).Single()).Checked);
            Assert.False(((RadioButton)f.Controls.Find("radioButtonModelFacade", true).Single()).Checked);
            string[] lists = { "comboBoxSWWallMaterial", "comboBoxSwWindow", "comboBoxSWInsulation", "comboBoxSWVentilation" };
            ComboBox[] boxes = lists.Select(n => (ComboBox)f.Controls.Find(n, true).Single()).ToArray();
            Assert.Equal(new[] { 6, 7, 4, 4 }, boxes.Select(b => b.Items.Count));
            Assert.Equal(new[] { "Wood, light", "2 separate glasses", "Mineral wool", "None" }, boxes.Select(b => b.Text));
            f.Close();
        }
    }
}
