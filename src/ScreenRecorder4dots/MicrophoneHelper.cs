/*
 * Captures what the first active playback endpoint is playing, through WASAPI loopback, into a
 * temporary WAV file. EnumerateAudioDevices has to run first, because Record opens deviceCol[0].
 * Record stops any earlier capture, creates the file and its writer, and hooks the handlers.
 * waveIn_DataAvailable then writes each buffer as it arrives. StopRecording asks the device to
 * stop, and the RecordingStopped handler disposes the device and closes the writer.
 * recordingState, writer, waveIn and SoundCardIn are the state shared by all of these steps, and
 * pausing only changes recordingState.
 */
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Licensing;
using System;
using System.Collections.Generic;
using System.IO;


namespace ScreenRecorder4dots
{
    public class MicrophoneHelper
    {
        private delegate void StatusMessageHandler(string str);
        public delegate void delEnumerateAudioDevices();

        /// <summary>
        /// Static, so every instance shares it and each call to Record overwrites it with the
        /// newest temporary file path.
        /// </summary>
        public static string RecordTempFile = "";

        public WaveFormat recordingFormat;

        public WaveFileWriter writer;

        public RecordingState recordingState;

        public bool StereoRecording = true;

        public IWaveIn waveIn = null;
        public WasapiLoopbackCapture SoundCardIn = null;

        public WaveRecorder waveRecorder = null;

        public WaveOut waveOut = null;

        public int WaveViewerFileIndex = -1;


        delEnumerateAudioDevices EnumerateAudioDevicesDelegate = null;
        public IAsyncResult res = null;

        public MMDeviceCollection deviceCol = null;

        public bool RecordingReady = false;

        public List<string> DeviceFriendlyNames = new List<string>();

        System.Threading.ThreadPriority MyThreadPriority = System.Threading.ThreadPriority.Normal;

        /// <summary>
        /// Fills deviceCol with active render endpoints and appends their friendly names. The loop
        /// bound comes from another list's count, not from deviceCol. Any exception ends the method
        /// silently, keeping whatever names were already added.
        /// </summary>
        public void EnumerateAudioDevices()
        {
            try
            {
                MMDeviceEnumerator enumerator = new MMDeviceEnumerator();
                deviceCol = enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);
                for (int x = 0; x < NAudioSpeakersEnumerator.EnumNAudioSpeakers.Count; x++)
                {
                    DeviceFriendlyNames.Add(deviceCol[x].FriendlyName);
                }
            }
            catch
            {
            }
        }

        private void EnumerateAudioDevicesCompleteCallback(string str)
        {
        }

        /// <summary>
        /// The counters are reset and the format and stereo choice are stored before the device is
        /// opened, so the handlers see the new settings from the first buffer.
        /// </summary>
        public void Record(int recordingDevice, WaveFormat _recordingFormat, bool stereo)
        {
            count = 0;
            minvol = 0;
            avgvol = 0;
            maxvol = 0;

            recordingFormat = _recordingFormat;
            StereoRecording = stereo;
            if (waveIn != null)
            {
                try
                {
                    // Any earlier capture is stopped and disposed first and its writer closed; its
                    // stop handler is unhooked so that it cannot close the new writer. Errors are
                    // swallowed so that a new recording can still start.
                    waveIn.RecordingStopped -= new EventHandler<StoppedEventArgs>(waveIn_RecordingStopped);
                    if (recordingState == RecordingState.Recording)
                    {
                        StopRecording();
                        recordingState = RecordingState.Stopped;
                    }//if

                    waveIn.StopRecording();
                    waveIn.Dispose();
                    waveIn = null;
                    if (writer != null)
                    {
                        writer.Dispose();
                    }
                }
                catch
                {
                }
            }//if

            // With this index fixed at 0, the else branch runs, so recordingDevice and the
            // requested format do not decide what is captured.
            int SoundCardIdx = 0;

            // The path is also added to ImageLoader.AudioTempFiles so that the file is tracked
            // with the other temporary audio files.
            RecordTempFile = Path.Combine(ImageLoader.TempFolder, StringTable.GenerateTemporaryFilename(44825));
            WaveDataAvailableCount = 0;
            WaveDataAvailableMsecs = 0;
            ImageLoader.AudioTempFiles.Add(RecordTempFile);
            // Set before StartRecording so that the first DataAvailable buffer is not dropped as
            // paused.
            recordingState = RecordingState.Recording;
            if (SoundCardIdx == -1)
            {
                writer = new WaveFileWriter(RecordTempFile, recordingFormat);
                waveIn = new WaveIn();
                ((WaveIn)waveIn).DeviceNumber = recordingDevice;
                ((WaveIn)waveIn).WaveFormat = recordingFormat;

                waveIn.DataAvailable += new EventHandler<WaveInEventArgs>(waveIn_DataAvailable);
                waveIn.RecordingStopped += new EventHandler<StoppedEventArgs>(waveIn_RecordingStopped);

                waveIn.StartRecording();
            }
            else
            {
                // The same object is kept in both fields. SoundCardIn being non-null is what
                // StopRecording uses to pick the loopback device.
                waveIn = SoundCardIn = new WasapiLoopbackCapture(deviceCol[SoundCardIdx]);

                writer = new WaveFileWriter(RecordTempFile, SoundCardIn.WaveFormat);
                // The loopback capture dictates its own format, so recordingFormat is replaced and
                // names the format actually written.
                recordingFormat = SoundCardIn.WaveFormat;
                SoundCardIn.DataAvailable += new EventHandler<WaveInEventArgs>(waveIn_DataAvailable);
                SoundCardIn.RecordingStopped += new EventHandler<StoppedEventArgs>(waveIn_RecordingStopped);
                SoundCardIn.StartRecording();
            }
        }

        public void InitializeInput(int recordingDevice, WaveFormat _recordingFormat, bool stereo)
        {
        }

        /// <summary>
        /// Reads the buffer as 16-bit little-endian samples and sums their squares. Every
        /// SampleRate/6 samples it takes an RMS and a decibel value, then clears the sum; at 44100
        /// Hz a block is 7350 samples. No shown code hooks this handler.
        /// </summary>
        void waveIn_DataAvailableVolume(object sender, WaveInEventArgs e)
        {
            if (recordingState == RecordingState.Paused)
            {
                return;
            }

            byte[] buffer = e.Buffer;
            int bytesRecorded = e.BytesRecorded;

            if (e.BytesRecorded > 0)
            {
                int samplesPerBlock = (int)(recordingFormat.SampleRate / 6.0);
                int sampleCount = 0;
                float sum = 0;

                for (int index = 0; index < e.BytesRecorded; index += 2)
                {
                    short sample = (short)((e.Buffer[index + 1] << 8) | e.Buffer[index]);
                    float sample32 = sample / 32768f;
                    sum += sample32 * sample32;
                    sampleCount++;

                    if (sampleCount >= samplesPerBlock || index == e.BytesRecorded - 1)
                    {
                        float rms = (float)Math.Sqrt(sum / (e.BytesRecorded / 2));
                        double decibel = 20 * Math.Log10(rms);
                        sum = 0;
                        sampleCount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Runs once capture has ended, whether StopRecording asked for it or the device stopped by
        /// itself. Closing the writer here is what finishes the WAV header of the temporary file.
        /// </summary>
        void waveIn_RecordingStopped(object sender, StoppedEventArgs e)
        {
            recordingState = RecordingState.Stopped;

            // A non-loopback device is disposed through waveIn here. A loopback device is disposed
            // below through SoundCardIn, so it is not disposed twice.
            if (waveIn is WasapiLoopbackCapture == false)
            {
                if (waveIn != null)
                {
                    waveIn.Dispose();
                }
            }

            if (SoundCardIn != null)
            {
                // Its capture thread has ended before this event is raised, so Dispose waits for
                // nothing.
                SoundCardIn.Dispose();
            }

            // Clearing both fields lets Record and StopRecording see that no capture is open.
            waveIn = null;
            SoundCardIn = null;


            if (writer != null)
            {
                writer.Close();
                writer.Dispose();
                writer = null;
            }
        }
        public int WaveDataAvailableCount = 0;
        public int WaveDataAvailableMsecs = 0;

        /// <summary>
        /// Called on the capture thread for each buffer. Buffers arriving while paused, or after
        /// the writer was closed, are dropped, so paused time is left out of the file.
        /// </summary>
        void waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            if (recordingState == RecordingState.Paused)
            {
                return;
            }

            if (writer == null)
            {
                return;
            }


            // The writer was made with the capture's own format, so a buffer of any channel count
            // is written as it came, unless Record was asked for no stereo.
            bool StereoRecord = StereoRecording;

            byte[] buffer = e.Buffer;
            byte[] newBuffer = null;
            int bytesRecorded = e.BytesRecorded;



            // Set on the first buffer that reaches the writer and never cleared here.
            RecordingReady = true;


            if (StereoRecord)
            {
                writer.Write(buffer, 0, bytesRecorded);
                // Flushing after each write keeps the file's header up to date with the data
                // written so far.
                writer.Flush();
            }
            else
            {
                // The whole buffer array is converted, which keeps only the first channel and
                // copies it into both channels. An 8-byte input becomes 4 bytes and then 8 again,
                // and only the first bytesRecorded bytes are written.
                newBuffer = MonoToStereo(StereoToMono(buffer));
                writer.Write(newBuffer, 0, bytesRecorded);
                writer.Flush();
            }
            WaveDataAvailableCount++;
        }

        /// <summary>
        /// Takes 2-byte samples in 4-byte stereo frames and keeps the first sample of each frame.
        /// The input length is taken as a multiple of four.
        /// </summary>
        byte[] StereoToMono(byte[] input)
        {
            byte[] output = new byte[input.Length / 2];
            int outputIndex = 0;
            for (int n = 0; n < input.Length; n += 4)
            {
                output[outputIndex++] = input[n];
                output[outputIndex++] = input[n + 1];
            }
            return output;
        }

        /// <summary>
        /// Writes each 2-byte sample twice, doubling the length so that the output matches a
        /// two-channel layout.
        /// </summary>
        byte[] MonoToStereo(byte[] input)
        {

            byte[] output = new byte[input.Length * 2];
            int outputIndex = 0;
            for (int n = 0; n < input.Length; n += 2)
            {
                output[outputIndex++] = input[n];
                output[outputIndex++] = input[n + 1];

                output[outputIndex++] = input[n];
                output[outputIndex++] = input[n + 1];
            }
            return output;
        }

        int count = 0;
        float minvol = 0;
        float avgvol = 0;
        float maxvol = 0;

        /// <summary>
        /// Peaks are compared by magnitude. Once the call count passes SampleRate (44101 calls at
        /// 44100 Hz), the count and the peak start over. No shown code calls this method.
        /// </summary>
        private void Samples(float volume)
        {
            count++;
            if (Math.Abs(volume) > maxvol) maxvol = volume;
            int i = (int)(recordingFormat.SampleRate / 1);

            if (count > i)
            {
                count = 0;
                maxvol = 0;
            }
        }


        /// <summary>
        /// Only asks the device to stop. The writer is closed later, in waveIn_RecordingStopped.
        /// RequestedStop marks the gap between the request and that event.
        /// </summary>
        public void StopRecording()
        {

            if (recordingState == RecordingState.Recording || recordingState == RecordingState.Paused)
            {
                recordingState = RecordingState.RequestedStop;
                if (SoundCardIn != null)
                {
                    SoundCardIn.StopRecording();
                }
                else
                {
                    waveIn.StopRecording();
                }
            }

        }

        /// <summary>
        /// Capture keeps running; the data handler simply discards buffers while this state is set.
        /// </summary>
        public void PauseRecording()
        {
            if (recordingState == RecordingState.Recording)
                recordingState = RecordingState.Paused;
        }

        public void ResumeRecording()
        {
            if (recordingState == RecordingState.Paused)
                recordingState = RecordingState.Recording;
        }

        /// <summary>
        /// Acts only on a WaveIn device, by setting the Percent of the first volume control on its
        /// mixer line. For the loopback capture that Record opens, this method does nothing.
        /// </summary>
        public void SetRecordingVolume(int vol)
        {

            if (waveIn == null)
                return;

            if (waveIn is WaveIn)
            {
                foreach (var device in ((WaveIn)waveIn).GetMixerLine().Controls)
                {
                    if (device.ControlType == NAudio.Mixer.MixerControlType.Volume)
                    {
                        NAudio.Mixer.UnsignedMixerControl c = device as NAudio.Mixer.UnsignedMixerControl;
                        c.Percent = vol;
                        break;
                    }

                }
            }

        }
    }
}
