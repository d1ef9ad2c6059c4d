/*
 * Tests the Strings resources through reflection: each string property must be non-empty, and
 * selected regex patterns must match a sample line, capture named groups with the expected values
 * and reject an unrelated line. Message formats must also produce exact text for given arguments.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DroidExplorer.Resources;
using Xunit;

namespace Resources.Tests {
    public class StringsTests {
        [Fact]
        public void EveryPropertyGivesText() {
            // Keeping only string-typed properties leaves out the resource manager and culture, so
            // the count of 58 covers text resources only.
            var properties = typeof(Strings).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToArray();
            Assert.Equal(58, properties.Length);
            foreach (var property in properties) {
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }
        }

        /// <summary>
        /// Each row gives a property name, a line that must match, the expected captures written as
        /// name=value pairs joined by semicolons, and a line that must not match. For example, the
        /// forward type row expects tcp:6100 to split into type tcp and value 6100.
        /// </summary>
        [Theory]
        [InlineData(nameof(Strings.HostDeviceRegex), "emulator-5554\tdevice", "serial=emulator-5554;state=device", "List of devices attached")]
        [InlineData(nameof(Strings.IPDeviceRegex), "192.168.1.20:5555", "ip=192.168.1.20;port=5555", "emulator-5554")]
        [InlineData(nameof(Strings.ForwardListRegexPattern), "emulator-5554 tcp:6100 localabstract:name", "serial=emulator-5554;local=tcp:6100;remote=localabstract:name", "error: no devices/emulators found")]
        [InlineData(nameof(Strings.ForwardTypeRegexPattern), "tcp:6100", "type=tcp;value=6100", "udp:6100")]
        [InlineData(nameof(Strings.ForwardTypeRegexPattern), "localabstract:name", "type=localabstract;value=name", "localabstract")]
        [InlineData(nameof(Strings.DumpSysWindowScreenResolutionRegex), "  init=1080x1920 420dpi cur=1920x1080 app=1920x1017", "width=1080;height=1920", "WINDOW MANAGER POLICY STATE (dumpsys window policy)")]
        [InlineData(nameof(Strings.CanAdbRootRegex), "restarting adbd as root", "state=restarting", "adbd cannot run as root in production builds")]
        [InlineData(nameof(Strings.CanAdbRootRegex), "adbd is already running as root", "state=already running", "adbd is not running as root")]
        public void PatternCapturesItsOutputAndRejectsOtherLines(string name, string sample, string captures, string other) {
            var regex = new Regex((string)typeof(Strings).GetProperty(name).GetValue(null));
            var match = regex.Match(sample);
            Assert.True(match.Success, sample);
            // Splitting on ';' and then '=' yields name and value pairs, so a value containing
            // either character cannot be expressed. A group name that is missing from the pattern
            // gives an empty Value, so the assertion fails rather than throwing.
            foreach (var capture in captures.Split(';').Select(c => c.Split('='))) {
                Assert.Equal(capture[1], match.Groups[capture[0]].Value);
            }
            // IsMatch searches the whole line, so the rejection holds only if no part of the other
            // line matches.
            Assert.False(regex.IsMatch(other), other);
        }

        [Fact]
        public void MessagesFormatWithTheirArguments() {
            // These assertions check that each format's placeholders agree with its arguments in
            // number and order; a placeholder index past the last argument makes string.Format
            // throw a FormatException.
            Assert.Equal("The path '/sdcard/x' was not found on the device.", string.Format(Strings.AddressBarPathNotFoundMessage, "/sdcard/x"));
            Assert.Equal("The Android SDK was not found at '/opt/sdk'.", string.Format(Strings.SdkPathNotFoundMessage, "/opt/sdk"));
            Assert.Equal("Unable to uninstall com.example.app: not installed", string.Format(Strings.UninstallErrorMessage, "com.example.app", "not installed"));
            Assert.Equal("Copying 3 items", string.Format(Strings.TransferFormCopyLabel, 3));
            Assert.Equal("from /sdcard to C:\\tmp", string.Format(Strings.TransferFormFromLabel, "/sdcard", "C:\\tmp"));
            Assert.Equal("Items remaining: 2", string.Format(Strings.TransferFormItemsRemainingLabel, 2));
            Assert.Equal("Time remaining: 5 seconds", string.Format(Strings.TransferFormTimeRemainingLabel, "5 seconds"));
            Assert.Equal("/sdcard - Android device browser", string.Format(Strings.TitleFormat, "/sdcard"));
            Assert.Equal("-y -i \"in.mp4\" -vf \"transpose=1\" \"out.mp4\"", string.Format(Strings.FFMpegRotateArguments, "in.mp4", "out.mp4"));
            Assert.Equal("https://example.org/pushbullet/commit/abc123", string.Format(Strings.Pushbullet_SourceCommitUrl, "abc123"));
        }
    }
}
