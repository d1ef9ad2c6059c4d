/*
 * Uses reflection to check that each public static property of Images, other than the resource
 * manager and culture, returns a non-null value of its declared type, and that one bitmap is 32 by
 * 32 pixels.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using DroidExplorer.Resources;
using Xunit;

namespace Resources.Tests {
    public class ImagesTests {
        [Fact]
        public void EveryPropertyGivesAValueOfItsType() {
            var properties = typeof(Images).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.Name != nameof(Images.ResourceManager) && p.Name != nameof(Images.Culture))
                .ToList();
            // The exact count makes this test fail when an image resource is added or removed.
            Assert.Equal(148, properties.Count);
            foreach (var property in properties) {
                var value = property.GetValue(null);
                Assert.True(value != null, property.Name);
                Assert.IsAssignableFrom(property.PropertyType, value);
            }
            Assert.Equal(new Size(32, 32), Images.android32.Size);
        }
    }
}
