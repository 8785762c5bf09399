/*
 * Round-trips an element tree through SerializationHelper's JSON. It also checks that an object
 * outside the element types is not read back.
 */
using System.Collections.Generic;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.Helpers;
using Chameleon.Common.UI;
using Newtonsoft.Json;
using Xunit;

namespace Chameleon.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void ElementTreeGoesToJsonAndBack()
        {
            var window = new WindowElement
            {
                TopBarElement = new TopBarElement { Title = "Home", BackgroundColor = new Color(205, 23, 25, 128) },
                ContentElements = new ContainerElement
                {
                    Elements = new List<IElement> { new TextElement { Text = "Hi", TextColor = Colors.AliceBlue }, new ImageElement { ImageUrl = "res:a.png", NavUrl = "tel:1" } }
                }
            };

            var back = SerializationHelper.BasicDeserialize<WindowElement>(SerializationHelper.BasicSerialize(window));

            var color = back.TopBarElement.BackgroundColor;
            // TextColor was never set on the top bar and comes back null.
            Assert.Equal(("Home", 205, 23, 25, 128, null), (back.TopBarElement.Title, color.R, color.G, color.B, color.A, back.TopBarElement.TextColor));
            var elements = Assert.IsType<ContainerElement>(back.ContentElements).Elements;
            var text = Assert.IsType<TextElement>(elements[0]);
            // AliceBlue is F0 F8 FF and fully opaque.
            Assert.Equal(("Hi", 0xF0, 0xF8, 0xFF, 255), (text.Text, text.TextColor.R, text.TextColor.G, text.TextColor.B, text.TextColor.A));
            var image = Assert.IsType<ImageElement>(elements[1]);
            Assert.Equal(("res:a.png", "tel:1"), (image.ImageUrl, image.NavUrl));
        }

        [Fact]
        public void TypeOutsideTheElementModelIsRefused()
        {
            var json = SerializationHelper.BasicSerialize(new List<string> { "x" });

            // Asking for object does not let a list of strings through; reading it throws
            // JsonSerializationException.
            Assert.Throws<JsonSerializationException>(() => SerializationHelper.BasicDeserialize<object>(json));
        }
    }
}
