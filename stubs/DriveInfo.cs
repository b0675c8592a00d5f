// Stand-in for System.IO.DriveInfo: Mono lists only "/" on these machines (PLATFORM.md fact 7), so
// the reprogramming tab could find no board. Compiled into the program, this class shadows the
// framework's (warning CS0436), as stubs/SerialPort.cs does for the serial line, and holds only
// the members the program calls. Its one drive is the simulated board's USB drive, a ready
// removable drive labelled FRDM-KL25Z: the folder "MeldaRio FRDM-KL25Z" under the temp folder,
// served by a MeldaRio.Stubs.SimulatedDrive that the first call to GetDrives starts for the life
// of the process.
using MeldaRio.Stubs;

namespace System.IO
{
    public sealed class DriveInfo
    {
        private const string LABEL = "FRDM-KL25Z";
        private static readonly SimulatedDrive board = new SimulatedDrive(Path.Combine(Path.GetTempPath(), "MeldaRio " + LABEL));

        // Without beforefieldinit the drive starts at the first use of the class, not before.
        static DriveInfo()
        {
        }

        public string Name { get; private set; }

        public string VolumeLabel
        {
            get { return LABEL; }
        }

        public bool IsReady
        {
            get { return true; }
        }

        public DriveType DriveType
        {
            get { return DriveType.Removable; }
        }

        public static DriveInfo[] GetDrives()
        {
            // Like a drive's root ("E:\"), the name ends with a separator.
            return new[] { new DriveInfo { Name = board.Folder + Path.DirectorySeparatorChar } };
        }
    }
}
