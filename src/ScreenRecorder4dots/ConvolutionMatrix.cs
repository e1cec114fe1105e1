/*
 * Holds a square grid of double weights together with a Factor and an Offset, both defaulting to
 * 1. The constructor sizes Matrix to size by size and sets MatrixSize to match, and SetAll loops
 * over MatrixSize to fill every cell with one value.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using NAudio.Wave;
using NAudio.Codecs;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Cryptography;
using ScreenRecorder4dots;
using System.Security.Cryptography.X509Certificates;

namespace ScreenRecorder4dots
{
    public class ConvolutionMatrix
    {
        public double[,] Matrix;
        public int MatrixSize = 3;
        public double Factor = 1;
        public double Offset = 1;
        public ConvolutionMatrix(int size)
        {
            MatrixSize = size;
            Matrix = new double[size, size];
        }
        public void SetAll(double value)
        {
            for (int i = 0; i < MatrixSize; i++)
            {
                for (int j = 0; j < MatrixSize; j++)
                {
                    Matrix[i, j] = value;
                }
            }
        }
    }
}
