/*
 * Holds six material values as public fields. The constructor or setMatData sets them, and
 * getMatData returns all six as one array.
 */
using System;

namespace Stairway
{
    public class MaterialData
    {
        public double gDens;
        public double gEMod;
        public double gPoi;
        public double gLoss;
        public double aDen;
        public double aSpeed;

        public MaterialData(double gDens, double gEMod, double gPoi, double gLoss,
            double aDen, double aSpeed)
        {
            this.gDens = gDens;
            // The constructor scales gEMod by 10^9, so an input of 2 is stored as 2e9. setMatData
            // stores gEMod exactly as given.
            this.gEMod = gEMod*Math.Pow(10, 9);
            this.gPoi = gPoi;
            this.gLoss = gLoss;
            this.aDen = aDen;
            this.aSpeed = aSpeed;
        }

        public void setMatData(double gDens, double gEMod, double gPoi, double gLoss,
            double aDen, double aSpeed)
        {
            this.gDens = gDens;
            this.gEMod = gEMod;
            this.gPoi = gPoi;
            this.gLoss = gLoss;
            this.aDen = aDen;
            this.aSpeed = aSpeed;
        }

        public double[] getMatData()
        {
            // Callers read the values by position: index 1 is gEMod and index 5 is aSpeed.
            return new double[] {gDens, gEMod, gPoi, gLoss, aDen, aSpeed};
        }
    }
}
