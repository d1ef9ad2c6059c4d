/*
 * Prints the sizes of two image resources and the byte length of a file resource, then writes a
 * window title formatted with a path and a splash message from the string resources.
 */
using System;
using DroidExplorer.Resources;

namespace Example {
    internal static class Program {
        private static void Main() {
            var bitmap = Images.android32;
            Console.WriteLine("android32 (bitmap): {0}x{1}", bitmap.Width, bitmap.Height);
            var icon = Images.app;
            Console.WriteLine("app (icon): {0}x{1}", icon.Width, icon.Height);
            var file = Images.android256_pdn;
            Console.WriteLine("android256_pdn (file): {0} bytes", file.Length);
            Console.WriteLine(Strings.TitleFormat, "/sdcard");
            Console.WriteLine(Strings.SplashLocatingSdk);
        }
    }
}
