/*
 * Checks that InertiaSetting loads its Flow values from Inertia.ini in the program folder, that a
 * value which fails to parse stops the load and is logged, and how INIHelper.Read treats missing
 * entries. Invoking the type initializer runs the static load again, so each test can reread the
 * file.
 */
using System;
using System.IO;
using AutoScale.Business.Common.SystemClass;
using Xunit;

namespace AutoScale.Tests
{
    public class InertiaSettingTests : ProgramFolder
    {
        static readonly string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Inertia.ini");

        [Fact]
        public void LoadsTheShippedFlowValues()
        {
            typeof(InertiaSetting).TypeInitializer.Invoke(null, null);
            Assert.Equal(30m, InertiaSetting.FirstAngle);
            Assert.Equal(90m, InertiaSetting.MaxFirstAngle);
            Assert.Equal(45m, InertiaSetting.MaxThirdAngle);
            Assert.Equal(1m, InertiaSetting.BeltValve);
        }

        [Fact]
        public void AValueThatDoesNotParseStopsTheLoadAndIsLogged()
        {
            string shipped = File.ReadAllText(Ini);
            string log = Path.Combine(Common.Log.LogFolder, "SysAlarm", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            try
            {
                File.WriteAllText(Ini, "[Flow]\nFirstAngle=12\nSecondAngle=7\nThirdAngle=x\nMaxFirstAngle=9\n"
                    + "MaxSecondAngle=9\nMaxThirdAngle=9\nBeltValve=9\nInchOff=9\n");
                // Zeroing these first means values left from an earlier load cannot satisfy the
                // asserts below.
                InertiaSetting.MaxFirstAngle = InertiaSetting.ThirdAngle = InertiaSetting.BeltValve = 0;
                typeof(InertiaSetting).TypeInitializer.Invoke(null, null);

                // The keys before ThirdAngle=x are loaded (12 and 7). ThirdAngle and the keys
                // after it keep the zero set above, which shows the load stops at the first bad
                // value.
                Assert.Equal(12m, InertiaSetting.FirstAngle);
                Assert.Equal(7m, InertiaSetting.SecondAngle);
                Assert.Equal(0m, InertiaSetting.ThirdAngle);
                Assert.Equal(0m, InertiaSetting.MaxFirstAngle);
                Assert.Equal(0m, InertiaSetting.BeltValve);
                Assert.True(new FileInfo(log).Length > before);
                Assert.Contains("FormatException", File.ReadAllText(log));
            }
            finally
            {
                // Restores the shipped file so the other tests still read 30, 90, 45 and 1.
                File.WriteAllText(Ini, shipped);
            }
        }

        [Fact]
        public void IniReadGivesEmptyForAMissingFileSectionOrKey()
        {
            // Section and key match regardless of case; a missing key, section or file each give
            // an empty string.
            Assert.Equal("30", Common.INIHelper.Read("flow", "firstangle", Ini));
            Assert.Equal("", Common.INIHelper.Read("Flow", "Nope", Ini));
            Assert.Equal("", Common.INIHelper.Read("Other", "FirstAngle", Ini));
            Assert.Equal("", Common.INIHelper.Read("Flow", "FirstAngle", Ini + ".missing"));
        }
    }
}
