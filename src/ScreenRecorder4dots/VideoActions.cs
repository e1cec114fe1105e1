/*
 * Removes frame ranges from a screen recording and keeps one step of undo and redo, with all state
 * held in static fields and on frmMain.Instance. CutSelected, UndoCutSelected and RedoCutSelected
 * edit the main form's in-memory frame and time lists and share the LastCut fields, so the undo
 * and redo calls depend on an earlier CutSelected. A second, file-based scheme has AddToUndoImages
 * copy the selected frame images into an undo folder, and Undo and Redo then swap those files with
 * the images folder through a second folder. Cut moves numbered JPEG frames out of the application
 * folder, renumbers the later ones, and then has ffmpeg drop the same time range from a video. A
 * WAV helper drops a time range from audio by copying bytes with NAudio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using NAudio.Wave;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Every member is static, so each call acts on the single frmMain.Instance and on the shared
    /// fields below.
    /// </summary>
    public class VideoActions
    {
        /// <summary>
        /// These are -1 until a cut. CutSelected sets all four LastCut values, and Cut sets only
        /// the two frame bounds. UndoCutSelected and RedoCutSelected read them back to select or
        /// remove the same range again.
        /// </summary>
        public static int LastCutStartFrame = -1;
        public static int LastCutEndFrame = -1;
        public static int LastCutStartTime = -1;
        public static int LastCutEndTime = -1;
        /// <summary>
        /// Set to true by CutSelected and to false by AddToUndoImages, so it shows which of the two
        /// ran last.
        /// </summary>
        public static bool LastActionWasCut = false;

        /// <summary>
        /// Returns false only when the selection covers every frame, and returns true after
        /// removing the range. It changes the slider, the main form's lists and its counters, and
        /// it leaves one snapshot for UndoCutSelected.
        /// </summary>
        public static bool CutSelected(SliderPictureBox slider)
        {
            // Equal start and end count as forward, which makes a one-frame selection.
            bool selectedForward = (slider.EndFrame >= slider.StartFrame);

            //reverse if selected backwards
            if (!selectedForward)
            {
                // The frame, time, pixel and text values are swapped as a group, so that
                // afterwards StartFrame <= EndFrame, which the removal loop and the length
                // calculation rely on.
                int tempInt = slider.StartFrame;
                slider.StartFrame = slider.EndFrame;
                slider.EndFrame = tempInt;

                tempInt = slider.StartTime;
                slider.StartTime = slider.EndTime;
                slider.EndTime = tempInt;

                tempInt = slider.StartSelectionX;
                slider.StartSelectionX = slider.EndSelectionX;
                slider.EndSelectionX = tempInt;

                string tempString = slider.sStartTime;
                slider.sStartTime = slider.sEndTime;
                slider.sEndTime = tempString;
            }

            // A cut of every frame would leave nothing to show, so it is refused.
            if (slider.EndFrame - slider.StartFrame + 1 >= frmMain.Instance.SliderScreenshotImages.Count)
            {
                return false;
            }

            // Each cut is pushed onto these four lists in the same order, and UndoCutSelected pops
            // the last entry of each.
            frmMain.Instance.CutStartFrame.Add(slider.StartFrame);
            frmMain.Instance.CutEndFrame.Add(slider.EndFrame);

            frmMain.Instance.CutStartTime.Add(slider.StartTime);
            frmMain.Instance.CutEndTime.Add(slider.EndTime);

            //Saving the images from the SliderScreenshots for Undo
            frmMain.Instance.UndoSliderScreenshotImages.Clear();
            // The snapshot is a new list built from an array copy, so the removals below do not
            // change it.
            string[] sliderImages = new string[frmMain.Instance.SliderScreenshotImages.Count];
            frmMain.Instance.SliderScreenshotImages.CopyTo(sliderImages);
            frmMain.Instance.UndoSliderScreenshotImages = new List<string>(sliderImages);

            //Saving the Times from the SliderScreenshots for Undo
            int[] sliderTimes = new int[frmMain.Instance.SliderScreenshotTime.Count];
            frmMain.Instance.SliderScreenshotTime.CopyTo(sliderTimes);
            frmMain.Instance.UndoSliderScreenshotTime = new List<int>(sliderTimes);


            //cut from SliderScreenshots
            for (int i = slider.StartFrame; i <= slider.EndFrame; i++)
            {
                // Every removal shifts the later items left, so removing at StartFrame once per
                // frame in the range takes out the whole block. With Start 3 and End 5, index 3 is
                // removed three times, which removes the original items 3, 4 and 5.
                frmMain.Instance.SliderScreenshotImages.RemoveAt(slider.StartFrame);
                frmMain.Instance.SliderScreenshotTime.RemoveAt(slider.StartFrame);
            }

            //save for undo
            LastCutStartFrame = slider.StartFrame;
            // These are stored before the slider values are overwritten below, and the cut length
            // is computed from them for that reason.
            LastCutEndFrame = slider.EndFrame;
            LastCutStartTime = slider.StartTime;
            LastCutEndTime = slider.EndTime;

            //update slider values
            slider.StartFrame = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, slider.StartFrame);
            // The selection collapses to one frame at the cut point, and it is clamped when the
            // cut reached the end. For example, if frames 7..9 are cut from 10, then 7 remain,
            // Count-1 is 6, and both bounds become 6. This line uses the StartFrame value just
            // updated.
            slider.EndFrame = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, slider.StartFrame);

            // Seven frames from 3 to 9 give 9 - 3 + 1 = 7.
            int cutLength = LastCutEndFrame - LastCutStartFrame + 1;
            // Each cut frame takes one capture interval off, as SelectionTime counts. For example,
            // 7 frames at 100 ms give 700 ms.
            int cutLengthMs = cutLength * frmMain.Instance.timFix.Interval;

            // UndoCutSelected adds back exactly what is subtracted here.
            frmMain.Instance.LastCutRecordingFrameCount -= cutLength;
            frmMain.Instance.LastCutRecordingTime = frmMain.Instance.LastCutRecordingTime - cutLengthMs;

            LastActionWasCut = true;

            // Only one undo step exists, so a new cut disables redo.
            frmMain.Instance.undoToolStripMenuItem.Enabled = true;
            frmMain.Instance.redoToolStripMenuItem.Enabled = false;

            // This recomputes the times and pixel positions for the collapsed selection from the
            // updated list.
            SelectInSlider(slider);

            slider.Invalidate();

            return true;
        }
        
        /// <summary>
        /// Saves copies of the image files in the picSelector selection, so that Undo can bring
        /// them back into the images folder later.
        /// </summary>
        public static void AddToUndoImages()
        {
            //activate undo button

            LastActionWasCut = false;

            // The slider is taken from the main form rather than from a parameter, and StartFrame
            // must not be above EndFrame or no file is copied.
            SliderPictureBox slider = frmMain.Instance.picSelector;

            //Save the images to a folder for Undo
            string undoFolder = Path.Combine(frmMain.ApplicationPath, frmMain.undoImageFolderName);
            if (!Directory.Exists(undoFolder))
            {
                Directory.CreateDirectory(undoFolder);
            }
            //first erase any old files
            string[] undoFilesOld = Directory.GetFiles(undoFolder);
            // Clearing the folder first means it holds only this selection, which is the single
            // undo step that Undo will restore.
            for (int i = 0; i < undoFilesOld.Length; i++)
            {
                File.Delete(undoFilesOld[i]);
            }

            //then save the selected images in the folder
            for (int i = slider.StartFrame; i <= slider.EndFrame; i++)
            {
                // Only the file name is kept, because Undo matches each saved copy to the images
                // folder by name.
                string undoCopy = Path.Combine(undoFolder, Path.GetFileName(frmMain.Instance.SliderScreenshotImages[i]));

                // File.Copy without overwrite throws if the target exists, so a path already
                // copied from an earlier frame in the range is deleted first.
                if (File.Exists(undoCopy))
                {
                    File.Delete(undoCopy);
                }
                File.Copy(frmMain.Instance.SliderScreenshotImages[i], undoCopy);
            }


            frmMain.Instance.undoToolStripMenuItem.Enabled = true;
            frmMain.Instance.redoToolStripMenuItem.Enabled = false;

        }

        /// <summary>
        /// Swaps the saved copies back into the images folder and parks the current versions of
        /// those frames in the second folder so that Redo can swap them back.
        /// </summary>
        public static void Undo()
        {

            string undoFolder = Path.Combine(frmMain.ApplicationPath, frmMain.undoImageFolderName);
            string redoFolder = Path.Combine(frmMain.ApplicationPath, frmMain.undoImageFolderName + "2");
            string framesFolder = Path.Combine(frmMain.ApplicationPath, frmMain.ImagesFolderName);

            // AddToUndoImages creates this folder, so if it is missing nothing was ever saved.
            if (!Directory.Exists(undoFolder))
            {
                //there is nothing to undo
                frmMain.Instance.redoToolStripMenuItem.Enabled = false;
                frmMain.Instance.undoToolStripMenuItem.Enabled = false;
                return;
            }

            // The second folder shares the undo folder's name with "2" appended.
            if (!Directory.Exists(redoFolder))
            {
                DirectoryInfo di = Directory.CreateDirectory(redoFolder);
            }


            //first erase any old files in the "temp" folder
            string[] undoFilesOld = Directory.GetFiles(redoFolder);
            // File.Move throws when the target exists, so the folder is emptied before frames are
            // moved into it.
            for (int i = 0; i < undoFilesOld.Length; i++)
            {
                File.Delete(undoFilesOld[i]);
            }


            //save the images for "redo" in a temp folder
            string[] undoFiles = Directory.GetFiles(undoFolder);

            for (int i = 0; i < undoFiles.Length; i++)
            {
                // Each saved copy is put back under its own file name in the images folder, and
                // whatever holds that name now is moved aside first.
                string framePath = Path.Combine(framesFolder, Path.GetFileName(undoFiles[i]));
                string redoPath = Path.Combine(redoFolder, Path.GetFileName(undoFiles[i]));

                // If a frame no longer exists in the images folder, the saved copy is only
                // restored and nothing is parked for it.
                if (File.Exists(framePath))
                {
                    File.Move(framePath, redoPath);
                }


                //undo : move the images from undo folder to Images folder
                File.Move(undoFiles[i], framePath);
            }

            //activate redo button
            frmMain.Instance.redoToolStripMenuItem.Enabled = true;
            // After Undo the undo folder is empty, so only Redo is available until AddToUndoImages
            // runs again.
            frmMain.Instance.undoToolStripMenuItem.Enabled = false;

            
            // This refreshes the display so the restored images are shown.
            frmMain.Instance.UpdateSelectedFrame();
        }

        /// <summary>
        /// After Undo, the second folder holds the displaced frames. This swaps them back and
        /// leaves the restored copies in the undo folder, so Undo and Redo can alternate.
        /// </summary>
        public static void Redo()
        {
            //Do the same as "Undo()", just the reverse

            string redoFolder = Path.Combine(frmMain.ApplicationPath, frmMain.undoImageFolderName + "2");
            string undoFolder = Path.Combine(frmMain.ApplicationPath, frmMain.undoImageFolderName);
            string framesFolder = Path.Combine(frmMain.ApplicationPath, frmMain.ImagesFolderName);

            // Without the second folder, no Undo has run, so there is nothing to reapply.
            if (!Directory.Exists(redoFolder))
            {
                //there is nothing to redo
                frmMain.Instance.redoToolStripMenuItem.Enabled = false;
                frmMain.Instance.undoToolStripMenuItem.Enabled = false;
                return;
            }


            if (!Directory.Exists(undoFolder))
            {
                DirectoryInfo di = Directory.CreateDirectory(undoFolder);
            }

            //first erase any old files in the "temp" folder
            string[] OldFiles = Directory.GetFiles(undoFolder);
            // As in Undo, the moves into undoFolder below need free names.
            for (int i = 0; i < OldFiles.Length; i++)
            {
                File.Delete(OldFiles[i]);
            }


            //save the images for "undo" in a temp folder
            string[] files = Directory.GetFiles(redoFolder);

            for (int i = 0; i < files.Length; i++)
            {
                string framePath = Path.Combine(framesFolder, Path.GetFileName(files[i]));
                // This matches by file name in the same way as Undo.
                string undoPath = Path.Combine(undoFolder, Path.GetFileName(files[i]));

                // The current frame goes back into the undo folder so that a later Undo can
                // restore it again.
                if (File.Exists(framePath))
                {
                    File.Move(framePath, undoPath);
                }


                //redo : move the images from redo folder to Images folder
                File.Move(files[i], framePath);
            }

            //activate undo button
            frmMain.Instance.redoToolStripMenuItem.Enabled = false;
            // This is the reverse of the menu state set by Undo.
            frmMain.Instance.undoToolStripMenuItem.Enabled = true;

            
            frmMain.Instance.UpdateSelectedFrame();
        }

        /// <summary>
        /// Recomputes the slider's times and pixel positions from its frame indices. Both indices
        /// must be valid in the time list, which must not be empty.
        /// </summary>
        static void SelectInSlider(SliderPictureBox slider)
        {
            // Times come from the per-frame list and are not scaled, so after a cut they follow
            // the frames that remain.
            slider.StartTime = frmMain.Instance.SliderScreenshotTime[slider.StartFrame];
            slider.EndTime = frmMain.Instance.SliderScreenshotTime[slider.EndFrame];

            decimal width = slider.Width;
            decimal count = frmMain.Instance.SliderScreenshotTime.Count;
            decimal startFrame = slider.StartFrame;
            decimal endFrame = slider.EndFrame;
            // Each frame takes an equal share of the width. With a width of 500 and 40 frames,
            // frame 10 maps to 125 and frame 7 to 87.5.
            decimal startX = startFrame * width / count;
            decimal endX = endFrame * width / count;

            // The cast drops the fraction, so 87.5 becomes pixel 87.
            slider.StartSelectionX = (int)startX;
            slider.EndSelectionX = (int)endX;
        }

        /// <summary>
        /// Restores the frame and time lists from the snapshot taken by the last CutSelected or
        /// RedoCutSelected. The cut lists must not be empty, because RemoveAt(-1) throws.
        /// </summary>
        public static bool UndoCutSelected(SliderPictureBox slider)
        {
            frmMain.Instance.CutStartFrame.RemoveAt(frmMain.Instance.CutStartFrame.Count - 1);
            frmMain.Instance.CutEndFrame.RemoveAt(frmMain.Instance.CutEndFrame.Count - 1);
            frmMain.Instance.CutStartTime.RemoveAt(frmMain.Instance.CutStartTime.Count - 1);
            frmMain.Instance.CutEndTime.RemoveAt(frmMain.Instance.CutEndTime.Count - 1);


            // The restored cut range is selected again, so the frames that came back are shown
            // selected.
            slider.StartFrame = LastCutStartFrame;
            slider.EndFrame = LastCutEndFrame;
            slider.StartTime = LastCutStartTime;
            slider.EndTime = LastCutEndTime;

            //Restoring the images of the SliderScreenshots
            frmMain.Instance.SliderScreenshotImages.Clear();
            // The live list is rebuilt as a copy, so later edits leave the snapshot unchanged.
            string[] sliderImages = new string[frmMain.Instance.UndoSliderScreenshotImages.Count];
            frmMain.Instance.UndoSliderScreenshotImages.CopyTo(sliderImages);
            frmMain.Instance.SliderScreenshotImages = new List<string>(sliderImages);

            //Restoring the Times of the SliderScreenshots
            int[] sliderTimes = new int[frmMain.Instance.UndoSliderScreenshotTime.Count];
            frmMain.Instance.UndoSliderScreenshotTime.CopyTo(sliderTimes);
            frmMain.Instance.SliderScreenshotTime = new List<int>(sliderTimes);

            frmMain.Instance.undoToolStripMenuItem.Enabled = false;
            // One undo is allowed, and then only redo remains.
            frmMain.Instance.redoToolStripMenuItem.Enabled = true;

            // The restored range has the same length as the one removed, so the counters return to
            // their values from before the cut.
            int cutLength = slider.EndFrame - slider.StartFrame + 1;
            int cutLengthMs = cutLength * frmMain.Instance.timFix.Interval;

            frmMain.Instance.LastCutRecordingFrameCount += cutLength;
            frmMain.Instance.LastCutRecordingTime = frmMain.Instance.LastCutRecordingTime + cutLengthMs;

            // This recomputes the pixel positions for the restored range against the restored
            // count.
            SelectInSlider(slider);
            
            slider.Invalidate();

            return true;
        }

        /// <summary>
        /// Reapplies the cut stored in the LastCut fields. The lists must match the state just
        /// restored by UndoCutSelected, so that the same indices remove the same frames.
        /// </summary>
        public static bool RedoCutSelected(SliderPictureBox slider)
        {
            // The entry popped by UndoCutSelected is pushed back.
            frmMain.Instance.CutStartFrame.Add(LastCutStartFrame);
            frmMain.Instance.CutEndFrame.Add(LastCutEndFrame);
            frmMain.Instance.CutStartTime.Add(LastCutStartTime);
            frmMain.Instance.CutEndTime.Add(LastCutEndTime);

            //Saving the images from the SliderScreenshots for Undo
            frmMain.Instance.UndoSliderScreenshotImages.Clear();
            // A fresh snapshot is taken so that a following UndoCutSelected can restore this state
            // again.
            string[] sliderImages = new string[frmMain.Instance.SliderScreenshotImages.Count];
            frmMain.Instance.SliderScreenshotImages.CopyTo(sliderImages);
            frmMain.Instance.UndoSliderScreenshotImages = new List<string>(sliderImages);

            //Saving the Times from the SliderScreenshots for Undo
            int[] sliderTimes = new int[frmMain.Instance.SliderScreenshotTime.Count];
            frmMain.Instance.SliderScreenshotTime.CopyTo(sliderTimes);
            frmMain.Instance.UndoSliderScreenshotTime = new List<int>(sliderTimes);


            //cut from SliderScreenshots
            for (int i = LastCutStartFrame; i <= LastCutEndFrame; i++)
            {
                // This removes at one index repeatedly, as in CutSelected, so that each pass takes
                // the next frame of the block.
                frmMain.Instance.SliderScreenshotImages.RemoveAt(LastCutStartFrame);
                frmMain.Instance.SliderScreenshotTime.RemoveAt(LastCutStartFrame);
            }

            frmMain.Instance.undoToolStripMenuItem.Enabled = true;
            frmMain.Instance.redoToolStripMenuItem.Enabled = false;

            //update slider values
            slider.StartFrame = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, LastCutStartFrame);
            // As in CutSelected, the selection collapses to one frame at the cut point and is
            // clamped to the last frame.
            slider.EndFrame = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, LastCutStartFrame);

            int cutLength = LastCutEndFrame - LastCutStartFrame + 1;
            int cutLengthMs = cutLength * frmMain.Instance.timFix.Interval;

            // This matches the subtraction in CutSelected and the addition in UndoCutSelected.
            frmMain.Instance.LastCutRecordingFrameCount -= cutLength;
            frmMain.Instance.LastCutRecordingTime = frmMain.Instance.LastCutRecordingTime - cutLengthMs;

            SelectInSlider(slider);

            slider.Invalidate();

            return true;
        }

        /// <summary>
        /// Removes the selected frames on disk and then removes the matching time range from the
        /// video file through ffmpeg. It returns true whatever ffmpeg reports.
        /// </summary>
        public static bool Cut(SliderPictureBox slider)
        {
            string SourcePath = Path.Combine(frmMain.ApplicationPath, frmMain.SliderTempFolderName);
            string DestinationPath = Path.Combine(frmMain.ApplicationPath, frmMain.TempImageFolderName);


            // EmptyDirectory does nothing for a folder that does not exist, so it is safe to call
            // before the folders are created.
            EmptyDirectory(SourcePath);
            EmptyDirectory(DestinationPath);



            //First move the unwanted frames to SourcePath ("delete" them from the video essentally...)
            if (!Directory.Exists(SourcePath))
            {
                DirectoryInfo di = Directory.CreateDirectory(SourcePath);
            }

            for (int i = slider.StartFrame; i <= slider.EndFrame; i++)
            {
                // Frame numbers are padded to seven digits, so frame 42 is "img0000042.jpg" in the
                // application folder.
                string from = Path.Combine(frmMain.ApplicationPath, "img" + i.ToString("0000000") + ".jpg");
                string to = Path.Combine(SourcePath, "img" + i.ToString("0000000") + ".jpg");

                if (File.Exists(from))
                {
                    File.Move(from, to);
                }
            }

            //second, copy the mask file and shift the remaining frames down
            string maskPath = Path.Combine(frmMain.ApplicationPath, frmMain.ImageMaskFile);
            string newMask = Path.Combine(SourcePath, frmMain.ImageMaskFile);
            // The source folder was emptied above, so File.Copy, which does not overwrite, finds
            // no existing copy.
            File.Copy(maskPath, newMask);


            // Only the frame bounds are saved here, and the LastCut time fields keep their earlier
            // values.
            LastCutStartFrame = slider.StartFrame;
            LastCutEndFrame = slider.EndFrame;

            int cutLength = slider.EndFrame - slider.StartFrame + 1;

            // Later frames move down by the cut length, in ascending order. With a cut of 10..14
            // (length 5), frame 15 becomes frame 10. Each target name was freed by the move above
            // or by an earlier pass of this loop, and a descending order would collide.
            for (int i = slider.EndFrame + 1; i <= slider.TotalFrames; i++)
            {
                string from = Path.Combine(frmMain.ApplicationPath, "img" + i.ToString("0000000") + ".jpg");
                int newIndex = i - cutLength;
                string to = Path.Combine(frmMain.ApplicationPath, "img" + newIndex.ToString("0000000") + ".jpg");

                if (File.Exists(from))
                {
                    File.Move(from, to);
                }
            }


            //call ffmpeg
            bool ff = ffMakeChangesToMovie(maskPath, slider.StartTime, slider.EndTime, slider.TotalTime);


            // The return value of the ffmpeg step is not used here.
            return true;
        }

        /// <summary>
        /// Deletes the files directly inside a folder and leaves its subfolders. A missing folder
        /// is not an error.
        /// </summary>
        private static void EmptyDirectory(string path)
        {
            if (!Directory.Exists(path))
                return;

            string[] files = Directory.GetFiles(path);
            for (int i = 0; i < files.Length; i++)
            {
                File.Delete(files[i]);
            }

        }

        /// <summary>
        /// Rebuilds the input video without the span from Start to End in milliseconds. Start is 0
        /// or End is within 200 ms of Total, so only one piece is kept. On success the result
        /// replaces the input file.
        /// </summary>
        private static bool ffMakeChangesToMovie(string InputFile, int Start, int End, int Total)
        {
            Process p = new Process();
            // The 64-bit executable is chosen only when the setting equals 1.
            if (Properties.Settings.Default.FFMPEG64Bit == 1)
            {
                p.StartInfo.FileName = "ffmpeg64.exe";
            }
            else
            {
                p.StartInfo.FileName = "ffmpeg.exe";
            }

            decimal startMs = (decimal)Start;
            decimal msPerSecond = 1000;
            decimal endMs = (decimal)End;

            // ffmpeg trim takes seconds, so 1500 ms becomes 1.5.
            decimal startSeconds = startMs / msPerSecond;
            decimal endSeconds = endMs / msPerSecond;
        
            // Up to six decimals are kept, and any comma or Arabic decimal separator from the
            // current culture becomes a dot, so that 1.5 reaches ffmpeg as "1.5".
            string startArg = startSeconds.ToString("0.######").Replace("٫", ".").Replace(",", ".");
            string endArg = endSeconds.ToString("0.######").Replace("٫", ".").Replace(",", ".");

            // The two pieces get random names in the application folder so they do not clash with
            // existing files.
            string Part1 = Path.Combine(frmMain.ApplicationPath, Guid.NewGuid().ToString() + ".avi");
            string Part2 = Path.Combine(frmMain.ApplicationPath, Guid.NewGuid().ToString() + ".avi");
            string NewFile = Path.Combine(frmMain.ApplicationPath, "New.avi");
            // The final output name is fixed, so any file left from an earlier run is removed
            // first.
            if (File.Exists(NewFile))
            {
                File.Delete(NewFile);
            }

            // No window is shown, and the output is redirected so it can be read from code.
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;

            // The head piece keeps the first Start seconds of the input.
            p.StartInfo.Arguments = " -i \"" + InputFile + "\"" + " -vf trim=duration=" + startArg + " \"" + Part1 + "\"";

            string stdErr;
            string stdOut;

            // When the cut begins at 0 there is no head, and ffmpeg is not started for it.
            if (Start != 0)
            {
                bool ll = p.Start();

                // ffmpeg logs to standard error, and draining the stream before WaitForExit keeps
                // the child from stalling on a full pipe.
                stdErr = p.StandardError.ReadToEnd();
                stdOut = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

                if (!p.HasExited)
                {
                    p.Kill();
                }

            }
            // Every ffmpeg run uses a new Process with the same settings.
            p.Dispose();
            p = new Process();
            if (Properties.Settings.Default.FFMPEG64Bit == 1)
            {
                p.StartInfo.FileName = "ffmpeg64.exe";
            }
            else
            {
                p.StartInfo.FileName = "ffmpeg.exe";
            }
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;

            // The tail piece starts at End, and setpts moves its timestamps back to zero so it can
            // follow the head without a gap.
            p.StartInfo.Arguments = " -i \"" + InputFile + "\"" + " -vf trim=start=" + endArg + ",setpts=PTS-STARTPTS \"" + Part2 + "\"";

            // Tails shorter than 200 ms are dropped. With Total 10000, an End of 9850 makes no
            // tail, and an End of 9700 does.
            if (End < Total - 200)
            {
                bool mm = p.Start();

                stdErr = p.StandardError.ReadToEnd();
                stdOut = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

                if (!p.HasExited)
                {
                    p.Kill();
                }
            }

            p.Dispose();
            p = new Process();
            if (Properties.Settings.Default.FFMPEG64Bit == 1)
            {
                p.StartInfo.FileName = "ffmpeg64.exe";
            }
            else
            {
                p.StartInfo.FileName = "ffmpeg.exe";
            }
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;

            // Both video streams are joined into one output, and qscale 2 sets a fixed high
            // quality.
            p.StartInfo.Arguments = " -i \"" + Part1 + "\"" + " -i \"" + Part2 + "\"" + "  -filter_complex \"[0:v] [1:v]concat=n=2\" -qscale:v 2 \"" + NewFile + "\"";

            // With both parts present, the concat joins them. Otherwise the single part that
            // exists is renamed to the output.
            if (File.Exists(Part1) && File.Exists(Part2))
            {
                bool p6 = p.Start();

                stdErr = p.StandardError.ReadToEnd();
                stdOut = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

                if (!p.HasExited)
                {
                    p.Kill();
                }

                // The pieces are temporary, and only the joined output is kept.
                File.Delete(Part1);
                File.Delete(Part2);
            }
            else
            {
                //only one file
                if (File.Exists(Part1))
                {
                    File.Move(Part1, NewFile);
                }
                else if (File.Exists(Part2))
                {
                    File.Move(Part2, NewFile);
                }
            }
            p.Dispose();

            // Without a new file (no part was made, or the concat failed) the input stays.
            if (!File.Exists(NewFile))
            {
                return false;
            }

            // The new file takes the input's path, so callers keep using the same file name.
            File.Delete(InputFile);
            File.Move(NewFile, InputFile);

            return true;

        }

        /// <summary>
        /// Rebuilds a WAV file without the span from Start to End in milliseconds by copying the
        /// bytes before and after it. Offsets come from a fixed 48 kHz stereo format, so the input
        /// is expected to match it.
        /// </summary>
        private static bool ffMakeChangesToWavCut(string InputFile, int Start, int End)
        {
            WaveFormat format = null;
            try
            {
                // NAudio's two-argument constructor gives 16-bit PCM, so the BlockAlign is 4
                // bytes.
                format = new WaveFormat(48000, 2);
            }
            catch
            {
                frmMain.Instance.dbg(@"Error in WAV ffMakeChangesToWavCut");
                return false;
            }
            // The output is written to a separate file and only replaces the input after both
            // handles close.
            string OutFile = Path.Combine(frmMain.ApplicationPath, "New.avi");
            if (File.Exists(OutFile))
            {
                File.Delete(OutFile);
            }
            WaveFileWriter writer = new WaveFileWriter(OutFile, format);
            WaveFileReader reader = new WaveFileReader(InputFile);

            decimal startMs = (decimal)Start;
            decimal msPerSecond = 1000;

            decimal endMs = (decimal)End;

            decimal startSeconds = startMs / msPerSecond;
            decimal endSeconds = endMs / msPerSecond;

            // 48000 samples × 2 channels × 2 bytes gives 192000 bytes per second.
            decimal bytesPerSecond = (decimal)format.AverageBytesPerSecond;


            // 1500 ms maps to 1.5 × 192000 = 288000 bytes.
            decimal startOffset = bytesPerSecond * startSeconds;
            decimal endOffset = bytesPerSecond * endSeconds;

            long startByte = (long)startOffset;
            long endByte = (long)endOffset;

            // Offsets are rounded down to a whole block, so a copy never splits a sample frame
            // between its channels.
            long startRemainder = startByte % format.BlockAlign;
            long endRemainder = endByte % format.BlockAlign;
            startByte -= startRemainder;
            endByte -= endRemainder;

            long dataLength = reader.Length;

            // A trailing partial block at the end of the data is left out of the copy.
            long partialBlock = reader.Length % format.BlockAlign;

            dataLength -= partialBlock;


            // A cut that starts at 0 has no leading part to copy.
            if (startByte > 0)
            {
                long remaining = startByte;
                while (true)
                {
                    // Audio is copied in chunks of 100 blocks, and the last partial chunk writes
                    // only the remaining bytes.
                    byte[] buffer1 = new byte[100 * format.BlockAlign];
                    // With 1000 bytes to copy, the loop writes 400, then 400, then the last 200,
                    // and stops.
                    long leftAfterChunk = remaining - 100 * format.BlockAlign;
                    if (leftAfterChunk >= 0)
                    {
                        int read1 = reader.Read(buffer1, 0, buffer1.Length);
                        writer.Write(buffer1, 0, buffer1.Length);
                    }
                    else
                    {
                        int read1 = reader.Read(buffer1, 0, (int)remaining);
                        writer.Write(buffer1, 0, (int)remaining);
                        break;
                    }
                    remaining -= buffer1.Length;
                }
            }

            // A cut that reaches the end of the data has no trailing part to copy.
            if (endByte != dataLength)
            {
                long remaining = dataLength - endByte;

                // Reading resumes right after the cut, and Position counts from the start of the
                // audio data.
                reader.Position = endByte;

                while (true)
                {
                    byte[] buffer2 = new byte[100 * format.BlockAlign];
                    long leftAfterChunk = remaining - 100 * format.BlockAlign;
                    if (leftAfterChunk >= 0)
                    {
                       
                        reader.Read(buffer2, 0, buffer2.Length);
                        writer.Write(buffer2, 0, buffer2.Length);
                    }
                    else
                    {
                        int read2 = reader.Read(buffer2, 0, (int)remaining);
                        writer.Write(buffer2, 0, (int)remaining);
                        break;
                    }
                    remaining -= buffer2.Length;
                }
            }

            reader.Close();
            reader.Dispose();
            // Closing the writer completes the WAV header lengths before the file is moved.
            writer.Close();
            writer.Dispose();

            // As in the video path, the rebuilt file takes over the input's name.
            File.Delete(InputFile);
            File.Move(OutFile, InputFile);

            return true;
        }

    }
}
