#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SilverPlayer;
using Licensing;
using NAudio.Wave;
using System.Security.Permissions;
using System.Web;
using ScreenRecorder4dots.Properties;

#endregion

namespace ScreenRecorder4dots {
    public partial class frmMain : CustomForm2 {
        /// <summary>
        /// Applies the filter named by the clicked menu item to every frame from StartFrame to
        /// EndFrame, inclusive, and overwrites each frame's file in place. There is no catch, so an
        /// exception escapes to the caller, and frames already written before it stay changed on
        /// disk.
        /// </summary>
        private void ApplyFilterClick(object sender, EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;
                // The filter is chosen by comparing the item's Name with the strings below, so
                // they must match the designer names exactly. A name that matches no branch still
                // re-saves each frame unfiltered as JPEG.
                ToolStripMenuItem ImageActions = (ToolStripMenuItem)sender;
                string Name = ImageActions.Name;

                // Disables the form so no second filter or other command can start while this loop
                // runs on the UI thread. The finally block turns it back on.
                Enabled = false;

                // Only the progress worker runs in the background; the filtering itself stays on
                // the UI thread. CancelAsync in the finally block stops the worker.
                bwProgress.RunWorkerAsync();
                // Must run before the loop, because the loop overwrites the frame files and the
                // snapshot is the only way back. It is taken even if the loop later fails or the
                // Solarize branch returns early.
                VideoActions.AddToUndoImages();

                // Both ends are inclusive. If StartFrame is greater than EndFrame, no frame is
                // touched, but the undo snapshot has already been taken.
                for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++) {
                    string fileName = SliderScreenshotImages[i];

                    Bitmap image = (Bitmap)ImageLoader.ImageFromFile(fileName);
                    Bitmap loaded = image;

                    // The BitmapFilter calls change the loaded bitmap in place and return a bool
                    // that nothing here checks. Their branches leave image pointing at the same
                    // object.
                    if (Name == "mnuViewImageActionsSmooth") {
                        bool Result = BitmapFilter.Smooth(image, 1);
                    } else if (Name == "mnuViewImageActionsMeanRemoval") {
                        BitmapFilter.MeanRemoval(image, 9);
                    } else if (Name == "mnuViewImageActionsEdgeDetectQuick") {
                        bool Result = BitmapFilter.EdgeDetectQuick(image);
                    } else if (Name == "mnuViewImageActionsEdgeDetectHorizontal") {
                        bool Result = BitmapFilter.EdgeDetectHorizontal(image);
                    } else if (Name == "mnuViewImageActionsEdgeDetectVertical") {
                        bool Result = BitmapFilter.EdgeDetectVertical(image);
                    } else if (Name == "mnuViewImageActionsEdgeDetectHomogenity") {
                        bool Result = BitmapFilter.EdgeDetectHomogenity(image, 0);
                    } else if (Name == "mnuViewImageActionsEdgeDetectDifference") {
                        bool Result = BitmapFilter.EdgeDetectDifference(image, 0);
                    } else if (Name == "mnuViewImageActionsEdgeEnhance") {
                        BitmapFilter.EdgeEnhance(image, 0);
                    } else if (Name == "mnuViewImageActionsRandomJitter") {
                        bool Result = BitmapFilter.RandomJitter(image, 5);
                    } else if (Name == "mnuViewImageActionsSwirl") {
                        bool Result = BitmapFilter.Swirl(image, 0.04d, false);
                    } else if (Name == "mnuViewImageActionsSwirlInvert") {
                        BitmapFilter.Swirl(image, 0.04d, true);
                    } else if (Name == "mnuViewImageActionsSphere") {
                        BitmapFilter.Sphere(image, false);
                    } else if (Name == "mnuViewImageActionsSphereInvert") {
                        bool Result = BitmapFilter.Sphere(image, true);
                    } else if (Name == "mnuViewImageActionsTimeWarp") {
                        bool Result = BitmapFilter.TimeWarp(image, 15, false);
                    } else if (Name == "mnuViewImageActionsTimeWarpInvert") {
                        BitmapFilter.TimeWarp(image, 15, true);
                    } else if (Name == "mnuViewImageActionsMoire") {
                        bool Result = BitmapFilter.Moire(image, 3);
                    } else if (Name == "mnuViewImageActionsWater") {
                        BitmapFilter.Water(image, 15, false);
                    } else if (Name == "mnuViewImageActionsWaterInvert") {
                        BitmapFilter.Water(image, 15, true);
                    } else if (Name == "mnuViewImageActionsPixelate") {
                        bool Result = BitmapFilter.Pixelate(image, 15, false);
                    } else if (Name == "mnuViewImageActionsPixelateInvert") {
                        BitmapFilter.Pixelate(image, 15, true);
                    } else if (Name == "mnuViewImageActionsBlur3x3") {
                        // ConvolutionFilter returns a new bitmap, and image is reassigned to it.
                        // The ExtBitmap3, ExtBitmap14, ExtBitmap17 and ExtBitmap22 calls below
                        // work the same way, so only the returned bitmap reaches Save.
                        Blur3x3Filter bfiter1 = new Blur3x3Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsBlur5x5") {
                        Blur5x5Filter bfiter1 = new Blur5x5Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsGaussianBlur3x3") {
                        Gaussian3x3BlurFilter bfiter1 = new Gaussian3x3BlurFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsGaussianBlur5x5") {
                        Gaussian5x5BlurFilter bfiter1 = new Gaussian5x5BlurFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsSoftenFilter") {
                        SoftenFilter bfiter1 = new SoftenFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsMotionBlurFilter") {
                        MotionBlurFilter bfiter1 = new MotionBlurFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsMotionBlurLeftToRightFilter") {
                        MotionBlurLeftToRightFilter bfiter1 = new MotionBlurLeftToRightFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsMotionBlurRightToLeftFilter") {
                        MotionBlurRightToLeftFilter bfiter1 = new MotionBlurRightToLeftFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsSharpenFilter") {
                        SharpenFilter bfiter1 = new SharpenFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsSharpen3x3") {
                        Sharpen3x3Filter bfiter1 = new Sharpen3x3Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsSharpen3x3Factor") {
                        Sharpen3x3FactorFilter bfiter1 = new Sharpen3x3FactorFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsSharpen5x5") {
                        Sharpen5x5Filter bfiter1 = new Sharpen5x5Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsIntenseSharpenFilter") {
                        IntenseSharpenFilter bfiter1 = new IntenseSharpenFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsEmbossFilter") {
                        EmbossFilter bfiter1 = new EmbossFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsEmboss45DegreeFilter") {
                        Emboss45DegreeFilter bfiter1 = new Emboss45DegreeFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsEmbossTopLeftBottomRightFilter") {
                        EmbossTopLeftBottomRightFilter bfiter1 = new EmbossTopLeftBottomRightFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsIntenseEmbossFilter") {
                        IntenseEmbossFilter bfiter1 = new IntenseEmbossFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsMedianFilter11") {
                        // The median branches are not in size order. Each one passes the window
                        // size its menu name gives, from 3 to 13.
                        image = ExtBitmap3.MedianFilter(image, 11);
                    } else if (Name == "mnuViewImageActionsMedianFilter13") {
                        image = ExtBitmap3.MedianFilter(image, 13);
                    } else if (Name == "mnuViewImageActionsMedianFilter3") {
                        image = ExtBitmap3.MedianFilter(image, 3);
                    } else if (Name == "mnuViewImageActionsMedianFilter5") {
                        image = ExtBitmap3.MedianFilter(image, 5);
                    } else if (Name == "mnuViewImageActionsMedianFilter7") {
                        image = ExtBitmap3.MedianFilter(image, 7);
                    } else if (Name == "mnuViewImageActionsMedianFilter9") {
                        image = ExtBitmap3.MedianFilter(image, 9);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur5x5") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur5x5);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur5x5At135Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur5x5At135Degrees);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur5x5At45Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur5x5At45Degrees);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur7x7") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur7x7);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur7x7At45Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur7x7At45Degrees);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur9x9") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur9x9);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur9x9At135Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur9x9At135Degrees);
                    } else if (Name == "mnuViewImageActionsBlurMotionBlur9x9At45Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur9x9At45Degrees);
                    } else if (Name == "mnuViewImageActionsBlurMean3x3/Average3x3") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean3x3);
                    } else if (Name == "mnuViewImageActionsBlurMean5x5/Average5x5") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean5x5);
                    } else if (Name == "mnuViewImageActionsBlurMean7x7/Average7x7") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean7x7);
                    } else if (Name == "mnuViewImageActionsBlurMean9x9/Average9x9") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean9x9);
                    } else if (Name == "mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.Laplacian3x3Filter(image, true);
                    } else if (Name == "mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3") {
                        image = ExtBitmap14.Laplacian3x3OfGaussian3x3Filter(image);
                    } else if (Name == "mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1") {
                        image = ExtBitmap14.Laplacian3x3OfGaussian5x5Filter1(image);
                    } else if (Name == "mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2") {
                        image = ExtBitmap14.Laplacian3x3OfGaussian5x5Filter2(image);
                    } else if (Name == "mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.Laplacian3x3Filter(image, false);
                    } else if (Name == "mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.Laplacian5x5Filter(image, true);
                    } else if (Name == "mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3") {
                        image = ExtBitmap14.Laplacian5x5OfGaussian3x3Filter(image);
                    } else if (Name == "mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1") {
                        image = ExtBitmap14.Laplacian5x5OfGaussian5x5Filter1(image);
                    } else if (Name == "mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2") {
                        image = ExtBitmap14.Laplacian5x5OfGaussian5x5Filter2(image);
                    } else if (Name == "mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.Laplacian5x5Filter(image, false);
                    } else if (Name == "mnuViewImageActionsLaplacianOfGaussianOperator") {
                        image = ExtBitmap14.LaplacianOfGaussianFilter(image);
                    } else if (Name == "mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.Sobel3x3Filter(image, true);
                    } else if (Name == "mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.Sobel3x3Filter(image, false);
                    } else if (Name == "mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.KirschFilter(image, true);
                    } else if (Name == "mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.KirschFilter(image, false);
                    } else if (Name == "mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.PrewittFilter(image, true);
                    } else if (Name == "mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.PrewittFilter(image, false);
                    } else if (Name == "mnuViewImageActionsEdgeDetection45DegreeFilter") {
                        EdgeDetection45DegreeFilter bfiter1 = new EdgeDetection45DegreeFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter") {
                        EdgeDetectionTopLeftBottomRightFilter bfiter1 = new EdgeDetectionTopLeftBottomRightFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, bfiter1);
                    } else if (Name == "mnuViewImageActionsColorSpaceSepia") {
                        image = SilverPlayer.ColorSpace.Sepia(image);
                    } else if (Name == "mnuViewImageActionsColorSpaceNegative") {
                        image = SilverPlayer.ColorSpace.Negative(image);
                    } else if (Name == "mnuViewImageActionsColorSpaceGrayscale") {
                        image = SilverPlayer.ColorSpace.Grayscale(image);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4") {
                        // Every compass branch uses the same call with the enum member that
                        // matches its menu name, for example Sobel3x3x8 for the Sobel 3x3x8 item.
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Prewitt3x3x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Prewitt3x3x8);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Prewitt5x5x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Sobel3x3x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Sobel3x3x8);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Sobel5x5x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Scharr3x3x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Scharr3x3x8);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Scharr5x5x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Kirsch3x3x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Kirsch3x3x8);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Isotropic3x3x4);
                    } else if (Name == "mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Isotropic3x3x8);
                    } else if (Name == "mnuViewImageActionsSolarize") {
                        // Solarize only shows its own dialog. The return leaves the whole method
                        // on the first frame before anything is saved, so no frame is changed
                        // here. The finally block still restores the form.
                        image.Dispose();
                        frmSolarize frmSolarize = new frmSolarize();
                        frmSolarize.ShowDialog();
                        return;
                    }

                    // The existing file is deleted first so that Save writes a new file under the
                    // same path that SliderScreenshotImages already holds.
                    if (File.Exists(fileName)) {
                        File.Delete(fileName);
                    }
                    // Frames are always written as JPEG, whatever format they were loaded from.
                    // Each filter pass is therefore another lossy encode of the same frame.
                    image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    image.Dispose();
                    image = null;
                    // A filter that returns a new bitmap leaves the loaded one to be disposed too.
                    loaded.Dispose();
                    // Forces finalization and a collection after every frame, so that full-size
                    // bitmaps are not left waiting for the collector across a long frame range.
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            } finally {
                // Runs on success, on an exception and on the Solarize return alike. It clears the
                // wait cursor and re-enables the form.
                Cursor = null;
                Enabled = true;
                // This only requests cancellation. The worker has to observe CancellationPending
                // itself to stop.
                bwProgress.CancelAsync();
                // Redraws the current frame from disk so the filtered result, or the unchanged
                // frame after an early exit, is what the user sees.
                UpdateSelectedFrame();
            }
        }
    }
}
