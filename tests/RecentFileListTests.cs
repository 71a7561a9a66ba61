/*
 * Checks that the recent file list keeps each name once, newest first and within its limit, and
 * that a list stored under a registry key reads back in the same order.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace WPLControlLib.Tests
{
    public class RecentFileListTests
    {
        [Fact]
        public void AddPutsTheNameOnTopOnceWithinTheLimit()
        {
            // With room for three, a, b, A gives A, B; c gives C, A, B; d pushes B out, leaving D,
            // C, A.
            RecentFileList list = new RecentFileList(3);
            list.StringConvert = STRINGCONVERT.ToUpper;
            foreach (string name in new[] { "a", "b", "A", "c", "d" })
                list.Add(name);

            Assert.Equal(new[] { "D", "C", "A" }, list.Get());
        }

        [Fact]
        public void StoreAndLoadKeepTheOrder()
        {
            // Each run gets a new key, and deleting with false does not throw if nothing was
            // written.
            string registryPath = @"Software\WPLControlLibTests\" + Guid.NewGuid().ToString("N");
            string[] names = Enumerable.Range(0, 12).Select(i => "file" + i + ".wpl").ToArray();
            RecentFileList list = new RecentFileList();
            foreach (string name in names.Reverse())
                list.Add(name);
            try
            {
                list.Store(registryPath);

                Assert.Equal(names, new RecentFileList(registryPath).Get());
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(registryPath, false);
            }
        }
    }
}
