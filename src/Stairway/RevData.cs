using System;

namespace Stairway
{
    public class RevData
    {
        public double[] revData;

        /// <summary>
        /// Reverberation time in seconds for each of the 21 bands, 50 to 5000 Hz.
        /// </summary>
        public RevData(double[] revData)
        {
            this.revData = revData;
        }

        public double[] getRevData()
        {
            return revData;
        }
    }
}
