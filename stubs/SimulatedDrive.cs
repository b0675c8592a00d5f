// Stand-in for a development board's USB drive, a device these machines lack: the board's
// bootloader shows up as a small drive that takes a firmware image. A folder plays the drive.
// Its LASTSTAT.TXT is a named pipe, so that the status is worked out when it is read, as the
// bootloader's own file system does: "Completed." while a good image lies on the drive, a failure
// line for a bad one, and once the board has restarted (the image leaves the drive) "Ready."
// after a good image or the failure line after a bad one. The stand-in cannot be unplugged, so
// the board restarts by itself a moment after its status was read with an image on the drive.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MeldaRio.Stubs
{
    internal sealed class SimulatedDrive
    {
        private const string STATUS_FILE = "LASTSTAT.TXT";
        private const string FAILED = "Failed: the image is not a firmware image.";
        private const int RESTART_MILLISECONDS = 500;

        private readonly string statusPath;
        private readonly object drive = new object();
        private bool lastImageGood = true;

        private const int O_WRONLY = 1;

        [DllImport("libc", SetLastError = true)]
        private static extern int mkfifo(string path, uint mode);

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        private static extern int close(int fd);

        public SimulatedDrive(string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(folder);
            statusPath = Path.Combine(folder, STATUS_FILE);
            File.Delete(statusPath);
            if (mkfifo(statusPath, Convert.ToUInt32("644", 8)) != 0)
            {
                throw new IOException("mkfifo failed: " + Marshal.GetLastWin32Error());
            }
            new Thread(Serve) { IsBackground = true, Name = "drive " + folder }.Start();
        }

        public string Folder { get; private set; }

        /// <summary>The board restarts: the bootloader takes the image off the drive.</summary>
        private void Restart()
        {
            lock (drive)
            {
                foreach (string image in Images())
                {
                    File.Delete(image);
                }
            }
        }

        private string[] Images()
        {
            return Directory.GetFiles(Folder).Where(f => Path.GetFileName(f) != STATUS_FILE).ToArray();
        }

        /// <summary>An image starts with a Cortex-M vector table whose initial stack pointer lies in RAM.</summary>
        private static bool IsFirmware(string image)
        {
            byte[] start = new byte[8];
            using (FileStream file = File.OpenRead(image))
            {
                return file.Read(start, 0, 8) == 8 && (start[3] == 0x1F || start[3] == 0x20);
            }
        }

        private string Status()
        {
            lock (drive)
            {
                string image = Images().FirstOrDefault();
                if (image == null)
                {
                    return lastImageGood ? "Ready." : FAILED;
                }
                lastImageGood = IsFirmware(image);
                Task.Delay(RESTART_MILLISECONDS).ContinueWith(delay => Restart());
                return lastImageGood ? "Completed." : FAILED;
            }
        }

        /// <summary>Each open of the pipe by a reader gets the status of that moment.</summary>
        private void Serve()
        {
            while (true)
            {
                // Opened natively: Mono's own file sharing checks would refuse the reader while
                // this end is open. open blocks until a reader opens the pipe.
                int pipe = open(statusPath, O_WRONLY);
                if (pipe < 0)
                {
                    throw new IOException("open failed: " + Marshal.GetLastWin32Error());
                }
                byte[] line = Encoding.ASCII.GetBytes(Status() + "\r\n");
                write(pipe, line, (IntPtr)line.Length);
                close(pipe);
                // Lets the reader see the end of the file before the next open.
                Thread.Sleep(50);
            }
        }
    }
}
