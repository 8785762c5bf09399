using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.Helpers;
using Chameleon.Common.UI;
using Newtonsoft.Json;
using System.Collections.Generic;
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
                Id = "home",
                TopBarElement = new TopBarElement { Title = "Home", BackgroundColor = new Color(205, 23, 25, 255) },
                ContentElements = new ContainerElement
                {
                    Elements = new List<IElement>
                    {
                        new TextElement { Text = "Hello", TextColor = Colors.AliceBlue },
                        new ImageElement { ImageUrl = "res:a.png", WidthPercentage = 0.5f, NavUrl = "chameleon://content/b" },
                    }
                }
            };

            var back = SerializationHelper.BasicDeserialize<WindowElement>(SerializationHelper.BasicSerialize(window));

            Assert.Equal("Home", back.TopBarElement.Title);
            Assert.Equal(new[] { 205, 23, 25, 255 }, new[] { back.TopBarElement.BackgroundColor.R, back.TopBarElement.BackgroundColor.G, back.TopBarElement.BackgroundColor.B, back.TopBarElement.BackgroundColor.A });
            Assert.Null(back.TopBarElement.TextColor);
            var elements = Assert.IsType<ContainerElement>(back.ContentElements).Elements;
            var text = Assert.IsType<TextElement>(elements[0]);
            Assert.Equal("Hello", text.Text);
            Assert.Equal(new[] { 0xF0, 0xF8, 0xFF, 255 }, new[] { text.TextColor.R, text.TextColor.G, text.TextColor.B, text.TextColor.A });
            var image = Assert.IsType<ImageElement>(elements[1]);
            Assert.Equal(("res:a.png", 0.5f, "chameleon://content/b"), (image.ImageUrl, image.WidthPercentage, image.NavUrl));
        }

        [Fact]
        public void TypeOutsideTheElementModelIsRefused()
        {
            var json = SerializationHelper.BasicSerialize(new List<string> { "x" });

            Assert.Throws<JsonSerializationException>(() => SerializationHelper.BasicDeserialize<object>(json));
        }
    }
}
