/*
 * Implements the platform interface for desktop builds. Clipboard calls go through the OpenTK game
 * window, so Window must be set before they are used. Screen size comes from the primary monitor,
 * and message boxes use Eto with one Application shared by all instances and created when first
 * needed. The class also creates video writers, deletes files, reports free disk space and runs
 * external commands to capture their output. Subclasses supply the RAM and CPU queries.
 */
using Eto.Forms;
using OpenTK.Windowing.Desktop;
using System;
using System.Diagnostics;
using System.IO;
using Vintagestory.API.Client;
using Vintagestory.API.Common;
using Vintagestory.API.MathTools;
using MessageBox = Eto.Forms.MessageBox;

namespace VSPlatform
{
    public abstract class XPlatImpl : IXPlatformInterface
    {
        /// <summary>
        /// Static, so every instance shares one Eto application, which both message box methods
        /// create on first use and then reuse.
        /// </summary>
        static Application app;

        public GameWindow Window { get; set; }

        public string GetClipboardText()
        {
            // A null clipboard string becomes empty, so callers never receive null.
            return Window.ClipboardString ?? string.Empty;
        }

        public void SetClipboardText(string text)
        {
            Window.ClipboardString = text;
        }

        public Size2i GetScreenSize()
        {
            OpenTK.Mathematics.Box2i clientArea = Monitors.GetPrimaryMonitor().ClientArea;
            return new Size2i(clientArea.Size.X, clientArea.Size.Y);
        }

        public void ShowMessageBox(string title, string text)
        {
            if (app == null)
            {
                app = new Application(Eto.Platform.Detect);
            }

            MessageBox.Show(text, title, MessageBoxType.Information);
        }

        public bool ConfirmMessageBox(string title, string text)
        {
            if (app == null)
            {
                app = new Application(Eto.Platform.Detect);
            }
            // Returns true only when the user chooses OK; Cancel or closing the dialog gives
            // false.
            return MessageBox.Show(text, title, MessageBoxButtons.OKCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default) == DialogResult.Ok;
        }
        
        public IAviWriter GetAviWriter(int recordingBufferSize, double framerate, string codeccode)
        {
            return new AviWriterImpl(recordingBufferSize, framerate, codeccode);
        }

        public AvailableCodec[] AvailableCodecs()
        {
            // Only one codec is listed, and its code and name are both "jpeg".
            return [new() { Code = "jpeg", Name = "jpeg" }];
        }

        public void MoveFileToRecyclebin(string filepath)
        {
            // Nothing is moved; this defers to DeleteFileToRecyclebin, which removes the file with
            // File.Delete.
            DeleteFileToRecyclebin(filepath);
        }

        public void DeleteFileToRecyclebin(string filepath)
        {
            File.Delete(filepath);
        }

        public long GetFreeDiskSpace(string filepath)
        {
            try
            {
                // Any exception from building the DriveInfo or reading the space returns -1
                // instead.
                return new DriveInfo(filepath).AvailableFreeSpace;
            }
            catch
            {
                return -1;
            }
        }

        public void FocusWindow() { }

        public abstract long GetRamCapacity();
        public abstract string GetCpuInfo();

        public static string GetCommandOutput(string command, string arguments)
        {
            try
            {
                using Process p = new()
                {
                    StartInfo = new()
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = command,
                        Arguments = arguments
                    }
                };

                p.Start();
                using StreamReader output = p.StandardOutput, error = p.StandardError;
                // Standard error is read only when standard output is empty, and the result is
                // trimmed; any exception, such as a missing command, gives an empty string.
                string result = output.ReadToEnd();
                if (string.IsNullOrEmpty(result))
                {
                    result = error.ReadToEnd();
                }

                return result.Trim();
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
