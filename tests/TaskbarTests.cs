/*
 * Moves the real taskbar window, found by its class name, through Taskbar and reads its rectangle
 * back after each call. Each test sets PLATFORM_TYPE before building a Taskbar: CEPC expects
 * moves, PocketPC expects none, and an unset value expects both calls to throw.
 */
namespace ViewSettings.Tests
{
    using System;
    using System.Runtime.InteropServices;
    using Xunit;

    /// <summary>
    /// Tests of moving the device's taskbar. They share its one taskbar and the process
    /// environment, so they stay in this one class, which xunit runs one test at a time.
    /// </summary>
    public class TaskbarTests
    {
        /// <summary>
        /// Sequential layout keeps the four ints in the native rectangle order left, top, right,
        /// bottom, so GetWindowRect can fill the struct directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct Rect
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("coredll.dll")]
        static extern IntPtr FindWindowW(string lpClass, string lpWindow);

        [DllImport("coredll.dll")]
        static extern int GetWindowRect(IntPtr hwnd, out Rect rect);

        static void AssertTaskbarAt(int left, int top, int right, int bottom)
        {
            Rect rect;
            Assert.NotEqual(0, GetWindowRect(FindWindowW("HHTaskBar", null), out rect));
            Assert.Equal(new Rect { Left = left, Top = top, Right = right, Bottom = bottom }, rect);
        }

        [Fact]
        public void HideMovesTheTaskbarBelowTheScreenAndShowBringsItBack()
        {
            Environment.SetEnvironmentVariable("PLATFORM_TYPE", "CEPC");
            Taskbar taskbar = new Taskbar();

            taskbar.HideByMovingOutOfScreen();
            // Hidden, the 26-pixel-high bar spans 320 to 346, so its top sits exactly where its
            // on-screen span of 294 to 320 ends.
            AssertTaskbarAt(0, 320, 240, 346);

            taskbar.ShowByMovingOnScreen();
            AssertTaskbarAt(0, 294, 240, 320);
        }

        [Fact]
        public void NeitherCallMovesTheTaskbarOnAPocketPC()
        {
            Environment.SetEnvironmentVariable("PLATFORM_TYPE", "CEPC");
            // Each check first puts the bar in a known place under CEPC, then asserts that the
            // opposite call under PocketPC left it there.
            new Taskbar().ShowByMovingOnScreen();
            Environment.SetEnvironmentVariable("PLATFORM_TYPE", "PocketPC");
            new Taskbar().HideByMovingOutOfScreen();
            AssertTaskbarAt(0, 294, 240, 320);

            Environment.SetEnvironmentVariable("PLATFORM_TYPE", "CEPC");
            new Taskbar().HideByMovingOutOfScreen();
            Environment.SetEnvironmentVariable("PLATFORM_TYPE", "PocketPC");
            new Taskbar().ShowByMovingOnScreen();
            AssertTaskbarAt(0, 320, 240, 346);
        }

        [Fact]
        public void BothCallsThrowWhenThePlatformTypeCannotBeRead()
        {
            Environment.SetEnvironmentVariable("PLATFORM_TYPE", null);

            Assert.Equal("Error getting platform type.", Assert.Throws<Exception>(() => new Taskbar().HideByMovingOutOfScreen()).Message);
            Assert.Equal("Error getting platform type.", Assert.Throws<Exception>(() => new Taskbar().ShowByMovingOnScreen()).Message);
        }
    }
}
