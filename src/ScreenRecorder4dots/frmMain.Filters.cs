/*
 * Applies one image filter to each screenshot frame in the selected range, with the filter chosen
 * by the clicked menu item's Name, and writes each result back over its source file as JPEG. The
 * click handler first disables the form, starts the bwProgress worker and calls
 * VideoActions.AddToUndoImages, all before any frame file is rewritten. Each frame is loaded from
 * SliderScreenshotImages and passed through one branch of a long name comparison that calls
 * BitmapFilter, the ExtBitmap helpers or ColorSpace. It is then saved and disposed. A finally
 * block restores the cursor and form, cancels the worker and calls UpdateSelectedFrame on every
 * exit path, including the early return for the solarize item.
 */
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
        /// Click handler shared by the filter menu items. The sender is cast to ToolStripMenuItem,
        /// which throws InvalidCastException for any other sender, and its Name has to match one of
        /// the literal strings below exactly, including the slash in the Mean/Average names. The
        /// whole loop runs on the UI thread inside this handler, so no other UI event is handled
        /// until every frame is done.
        /// </summary>
        private void ApplyFilterClick(object sender, EventArgs e) {
            // There is no catch. An exception from any frame stops the loop, leaves the earlier
            // frames already rewritten, runs the finally block and then propagates to the caller.
            try {
                Cursor = Cursors.WaitCursor;
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                string itemName = menuItem.Name;

                // The form is disabled before any work starts and re-enabled only in the finally
                // block, so every exit turns it back on, including an exception or the solarize
                // return.
                Enabled = false;

                // RunWorkerAsync throws InvalidOperationException if the worker is already busy.
                // That happens inside the try, so the finally block still restores the form. The
                // worker is only asked to stop by the CancelAsync call in the finally block.
                bwProgress.RunWorkerAsync();
                // Runs once, before the loop touches any file, so whatever it records precedes
                // every change made below. It also runs for the solarize item, which rewrites no
                // frame.
                VideoActions.AddToUndoImages();

                // Both bounds are inclusive: StartFrame 2 and EndFrame 4 process indexes 2, 3 and
                // 4, which is three files. If StartFrame is greater than EndFrame, the body never
                // runs and only the setup and finally steps take effect.
                for (int i = picSelector.StartFrame; i <= picSelector.EndFrame; i++) {
                    // This path is both the source and the destination for the frame, and its
                    // content is replaced further down.
                    string fileName = SliderScreenshotImages[i];

                    // The cast to Bitmap throws InvalidCastException if the loader returns any
                    // other Image type.
                    Bitmap image = (Bitmap)ImageLoader.ImageFromFile(fileName);
                    // Keeps the loaded bitmap reachable after a branch replaces image with a newly
                    // returned bitmap, so it can still be disposed at the end of the iteration.
                    Bitmap loaded = image;

                    // The BitmapFilter branches assign nothing back to image, so image still
                    // refers to the loaded bitmap, and whatever those calls do to it is what gets
                    // saved. A Name that matches no branch also falls through with the bitmap
                    // unchanged, and that frame is still re-saved as JPEG.
                    if (itemName == "mnuViewImageActionsSmooth") {
                        BitmapFilter.Smooth(image, 1);
                    } else if (itemName == "mnuViewImageActionsMeanRemoval") {
                        BitmapFilter.MeanRemoval(image, 9);
                    } else if (itemName == "mnuViewImageActionsEdgeDetectQuick") {
                        BitmapFilter.EdgeDetectQuick(image);
                    } else if (itemName == "mnuViewImageActionsEdgeDetectHorizontal") {
                        BitmapFilter.EdgeDetectHorizontal(image);
                    } else if (itemName == "mnuViewImageActionsEdgeDetectVertical") {
                        BitmapFilter.EdgeDetectVertical(image);
                    } else if (itemName == "mnuViewImageActionsEdgeDetectHomogenity") {
                        BitmapFilter.EdgeDetectHomogenity(image, 0);
                    } else if (itemName == "mnuViewImageActionsEdgeDetectDifference") {
                        BitmapFilter.EdgeDetectDifference(image, 0);
                    } else if (itemName == "mnuViewImageActionsEdgeEnhance") {
                        BitmapFilter.EdgeEnhance(image, 0);
                    } else if (itemName == "mnuViewImageActionsRandomJitter") {
                        BitmapFilter.RandomJitter(image, 5);
                    } else if (itemName == "mnuViewImageActionsSwirl") {
                        // Each plain and Invert pair below passes the same fixed amount and
                        // differs only in the boolean argument. No item lets the user choose the
                        // amount.
                        BitmapFilter.Swirl(image, 0.04d, false);
                    } else if (itemName == "mnuViewImageActionsSwirlInvert") {
                        BitmapFilter.Swirl(image, 0.04d, true);
                    } else if (itemName == "mnuViewImageActionsSphere") {
                        BitmapFilter.Sphere(image, false);
                    } else if (itemName == "mnuViewImageActionsSphereInvert") {
                        BitmapFilter.Sphere(image, true);
                    } else if (itemName == "mnuViewImageActionsTimeWarp") {
                        BitmapFilter.TimeWarp(image, 15, false);
                    } else if (itemName == "mnuViewImageActionsTimeWarpInvert") {
                        BitmapFilter.TimeWarp(image, 15, true);
                    } else if (itemName == "mnuViewImageActionsMoire") {
                        BitmapFilter.Moire(image, 3);
                    } else if (itemName == "mnuViewImageActionsWater") {
                        BitmapFilter.Water(image, 15, false);
                    } else if (itemName == "mnuViewImageActionsWaterInvert") {
                        BitmapFilter.Water(image, 15, true);
                    } else if (itemName == "mnuViewImageActionsPixelate") {
                        BitmapFilter.Pixelate(image, 15, false);
                    } else if (itemName == "mnuViewImageActionsPixelateInvert") {
                        BitmapFilter.Pixelate(image, 15, true);
                    } else if (itemName == "mnuViewImageActionsBlur3x3") {
                        // From here on most branches assign the returned bitmap to image, so image
                        // and loaded become different objects and both are disposed after saving.
                        // Each convolution branch builds a fresh filter object per frame and
                        // passes it to ExtBitmap5.ConvolutionFilter.
                        Blur3x3Filter filter = new Blur3x3Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsBlur5x5") {
                        Blur5x5Filter filter = new Blur5x5Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsGaussianBlur3x3") {
                        Gaussian3x3BlurFilter filter = new Gaussian3x3BlurFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsGaussianBlur5x5") {
                        Gaussian5x5BlurFilter filter = new Gaussian5x5BlurFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsSoftenFilter") {
                        SoftenFilter filter = new SoftenFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsMotionBlurFilter") {
                        MotionBlurFilter filter = new MotionBlurFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsMotionBlurLeftToRightFilter") {
                        MotionBlurLeftToRightFilter filter = new MotionBlurLeftToRightFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsMotionBlurRightToLeftFilter") {
                        MotionBlurRightToLeftFilter filter = new MotionBlurRightToLeftFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsSharpenFilter") {
                        SharpenFilter filter = new SharpenFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsSharpen3x3") {
                        Sharpen3x3Filter filter = new Sharpen3x3Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsSharpen3x3Factor") {
                        Sharpen3x3FactorFilter filter = new Sharpen3x3FactorFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsSharpen5x5") {
                        Sharpen5x5Filter filter = new Sharpen5x5Filter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsIntenseSharpenFilter") {
                        IntenseSharpenFilter filter = new IntenseSharpenFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsEmbossFilter") {
                        EmbossFilter filter = new EmbossFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsEmboss45DegreeFilter") {
                        Emboss45DegreeFilter filter = new Emboss45DegreeFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsEmbossTopLeftBottomRightFilter") {
                        EmbossTopLeftBottomRightFilter filter = new EmbossTopLeftBottomRightFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsIntenseEmbossFilter") {
                        IntenseEmbossFilter filter = new IntenseEmbossFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsMedianFilter11") {
                        // The median items differ only in the odd size they pass, from 3 to 13.
                        // The branches are not in size order, which does not matter because only
                        // one name can match.
                        image = ExtBitmap3.MedianFilter(image, 11);
                    } else if (itemName == "mnuViewImageActionsMedianFilter13") {
                        image = ExtBitmap3.MedianFilter(image, 13);
                    } else if (itemName == "mnuViewImageActionsMedianFilter3") {
                        image = ExtBitmap3.MedianFilter(image, 3);
                    } else if (itemName == "mnuViewImageActionsMedianFilter5") {
                        image = ExtBitmap3.MedianFilter(image, 5);
                    } else if (itemName == "mnuViewImageActionsMedianFilter7") {
                        image = ExtBitmap3.MedianFilter(image, 7);
                    } else if (itemName == "mnuViewImageActionsMedianFilter9") {
                        image = ExtBitmap3.MedianFilter(image, 9);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur5x5") {
                        // Every motion and mean blur variant goes through
                        // ExtBitmap17.ImageBlurFilter, with the BlurType value named after the
                        // menu item.
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur5x5);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur5x5At135Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur5x5At135Degrees);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur5x5At45Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur5x5At45Degrees);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur7x7") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur7x7);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur7x7At45Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur7x7At45Degrees);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur9x9") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur9x9);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur9x9At135Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur9x9At135Degrees);
                    } else if (itemName == "mnuViewImageActionsBlurMotionBlur9x9At45Degrees") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.MotionBlur9x9At45Degrees);
                    } else if (itemName == "mnuViewImageActionsBlurMean3x3/Average3x3") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean3x3);
                    } else if (itemName == "mnuViewImageActionsBlurMean5x5/Average5x5") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean5x5);
                    } else if (itemName == "mnuViewImageActionsBlurMean7x7/Average7x7") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean7x7);
                    } else if (itemName == "mnuViewImageActionsBlurMean9x9/Average9x9") {
                        image = ExtBitmap17.ImageBlurFilter(image, ExtBitmap17.BlurType.Mean9x9);
                    } else if (itemName == "mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground") {
                        // For Laplacian, Sobel, Kirsch and Prewitt, the
                        // WithExistingImageBackground item passes true and the
                        // WithoutExistingImageBackground item passes false. The OfGaussian
                        // variants take no flag.
                        image = ExtBitmap14.Laplacian3x3Filter(image, true);
                    } else if (itemName == "mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3") {
                        image = ExtBitmap14.Laplacian3x3OfGaussian3x3Filter(image);
                    } else if (itemName == "mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1") {
                        image = ExtBitmap14.Laplacian3x3OfGaussian5x5Filter1(image);
                    } else if (itemName == "mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2") {
                        image = ExtBitmap14.Laplacian3x3OfGaussian5x5Filter2(image);
                    } else if (itemName == "mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.Laplacian3x3Filter(image, false);
                    } else if (itemName == "mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.Laplacian5x5Filter(image, true);
                    } else if (itemName == "mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3") {
                        image = ExtBitmap14.Laplacian5x5OfGaussian3x3Filter(image);
                    } else if (itemName == "mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1") {
                        image = ExtBitmap14.Laplacian5x5OfGaussian5x5Filter1(image);
                    } else if (itemName == "mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2") {
                        image = ExtBitmap14.Laplacian5x5OfGaussian5x5Filter2(image);
                    } else if (itemName == "mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.Laplacian5x5Filter(image, false);
                    } else if (itemName == "mnuViewImageActionsLaplacianOfGaussianOperator") {
                        image = ExtBitmap14.LaplacianOfGaussianFilter(image);
                    } else if (itemName == "mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.Sobel3x3Filter(image, true);
                    } else if (itemName == "mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.Sobel3x3Filter(image, false);
                    } else if (itemName == "mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.KirschFilter(image, true);
                    } else if (itemName == "mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.KirschFilter(image, false);
                    } else if (itemName == "mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground") {
                        image = ExtBitmap14.PrewittFilter(image, true);
                    } else if (itemName == "mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground") {
                        image = ExtBitmap14.PrewittFilter(image, false);
                    } else if (itemName == "mnuViewImageActionsEdgeDetection45DegreeFilter") {
                        // These two edge filters use the ExtBitmap5 convolution path rather than
                        // ExtBitmap14.
                        EdgeDetection45DegreeFilter filter = new EdgeDetection45DegreeFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter") {
                        EdgeDetectionTopLeftBottomRightFilter filter = new EdgeDetectionTopLeftBottomRightFilter();
                        image = ExtBitmap5.ConvolutionFilter(image, filter);
                    } else if (itemName == "mnuViewImageActionsColorSpaceSepia") {
                        image = SilverPlayer.ColorSpace.Sepia(image);
                    } else if (itemName == "mnuViewImageActionsColorSpaceNegative") {
                        image = SilverPlayer.ColorSpace.Negative(image);
                    } else if (itemName == "mnuViewImageActionsColorSpaceGrayscale") {
                        image = SilverPlayer.ColorSpace.Grayscale(image);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4") {
                        // Every compass item calls ExtBitmap22.CompassEdgeDetectionFilter, and the
                        // CompassEdgeDetectionType value is the part of the item Name after
                        // CompassEdgeDetectionFilter.
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Prewitt3x3x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Prewitt3x3x8);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Prewitt5x5x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Sobel3x3x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Sobel3x3x8);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Sobel5x5x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Scharr3x3x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Scharr3x3x8);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Scharr5x5x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Kirsch3x3x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Kirsch3x3x8);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Isotropic3x3x4);
                    } else if (itemName == "mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8") {
                        image = ExtBitmap22.CompassEdgeDetectionFilter(image, ExtBitmap22.CompassEdgeDetectionType.Isotropic3x3x8);
                    } else if (itemName == "mnuViewImageActionsSolarize") {
                        // The name is the same on every iteration, so this branch runs on the
                        // first frame. The bitmap, which is still the loaded one, is disposed, the
                        // dialog is shown modally, and the handler returns. No frame file is
                        // rewritten, and the finally block still restores the form and cancels the
                        // worker.
                        image.Dispose();
                        frmSolarize solarizeDialog = new frmSolarize();
                        solarizeDialog.ShowDialog();
                        return;
                    }

                    // The old file is deleted before the new JPEG is written to the same path.
                    // Every run encodes the frame as JPEG again, whatever format it had before, so
                    // filtering the same frame repeatedly recompresses it each time.
                    if (File.Exists(fileName)) {
                        File.Delete(fileName);
                    }
                    // If Save throws, the old file has already been deleted at this point, and the
                    // exception leaves the loop.
                    image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // When a BitmapFilter branch ran or no branch matched, image and loaded are
                    // the same object, so the Dispose below is a second call on it. A repeated
                    // Dispose on a Bitmap has no further effect.
                    image.Dispose();
                    image = null;
                    // A filter that returns a new bitmap leaves the loaded one to be disposed too.
                    loaded.Dispose();
                    // For every frame, this blocks until pending finalizers have run and then
                    // forces a full collection. Each iteration therefore pays for a blocking
                    // garbage collection before the next frame is loaded.
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            } finally {
                // Setting Cursor to null clears the form's own cursor, which replaces the wait
                // cursor set at the start.
                Cursor = null;
                Enabled = true;
                // CancelAsync only sets CancellationPending for the worker's DoWork handler to
                // observe. It throws InvalidOperationException if the worker does not support
                // cancellation.
                bwProgress.CancelAsync();
                // Runs last, after the frame files have been rewritten, on every exit path
                // including exceptions and the solarize return.
                UpdateSelectedFrame();
            }
        }
    }
}
