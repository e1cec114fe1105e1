/*
 * Gives ConvolutionFilterBase a 3x3 kernel of ones, a factor of 1/8 and zero bias, so every pixel
 * in the 3x3 neighbourhood counts equally. The nine weights sum to 9, so with the factor applied
 * they total 9/8 rather than 1.
 */
namespace ScreenRecorder4dots
{
    public class SoftenFilter : ConvolutionFilterBase
    {
        private double factor = 1.0 / 8.0;
        private double bias = 0.0;
        private double[,] filterMatrix = new double[,]
		{
		{ 1, 1, 1 },
		{ 1, 1, 1 },
		{ 1, 1, 1 } };



        public SoftenFilter() { }

        public override string FilterName
        {
            get
            {
                return "Soften Filter";
            }
        }
        public override double Factor
        {
            get
            {
                return factor;
            }
        }
        public override double Bias
        {
            get
            {
                return bias;
            }
        }
        public override double[,] FilterMatrix
        {
            get
            {
                return filterMatrix;
            }
        }
    }
}
