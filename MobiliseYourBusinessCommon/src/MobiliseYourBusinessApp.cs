using Chameleon.Common.Elements.Enums;
using Chameleon.Common.UI;
using Chameleon.Core.Bootstrapper.BuilderElements;
using System.Collections.Generic;
using Chameleon.Core.Bootstrapper.Interfaces;
using Chameleon.Core.Bootstrapper;

namespace MobiliseYourBusiness.Common
{
    /// <summary>
    /// Subclasses Chameleon.Core.App and overrides only Initialize, where all screens are declared
    /// in code rather than loaded from elsewhere.
    /// </summary>
    public class MobiliseYourBusinessApp : Chameleon.Core.App
    {
        /// <summary>
        /// The gray used as the content background of five windows and as the app background in the
        /// app builder; static, so every instance and every window reads the same value.
        /// </summary>
        private static Color grayColor = new Color(67, 72, 78, 255);
        /// <summary>
        /// The red shared by the app-level top bar and menu settings, every window's top bar and
        /// the menu's own background, so changing it recolours all of them together.
        /// </summary>
        private static Color redColor = new Color(205, 23, 25, 255);

        /// <summary>
        /// Runs all configuration in one pass with no branches or failure handling. Every builder
        /// call is a fluent chain that returns the builder for the next call.
        /// </summary>
        public override void Initialize()
        {
            // Calls the base initialization before any builder work, so the app configuration
            // below is layered on top of whatever the base class prepares.
            base.Initialize();
            
            // App-wide settings: offline mode, the app id, a language list holding only "en", and
            // default colours for text, background, top bar and menu. Adding a language means
            // extending this list.
            IAppBuilder appBuilder =
            new AppBuilder().SetOnLine(false).SetAppId("YOUR-APP-ID")
                .SetAvailableLanguages(new System.Collections.Generic.List<string> { "en"})
                .SetTextColor(Colors.White).SetBackgroundColor(grayColor)
                .SetTopBarColor(redColor).SetTopBarTextColor(Colors.White)
                .SetHamburgerMenuColor(redColor).SetHamburgerMenuTextColor(Colors.White);
             

            IContentBuilder hamburgerElements = new ContentBuilder().SetBackgroundColor(redColor).SetOrientation(LayoutOrientation.Vertical)
                .AddTransparentSeparator(80)
                .AddStandardHamburgerElement("", "HOME PAGE", Colors.White, "chameleon://content/home")
                .AddStandardHamburgerElement("", "TOPICS", Colors.White, "chameleon://content/topics")
                .AddStandardHamburgerElement("", "PROGRAM", Colors.White, "chameleon://content/program")
                .AddStandardHamburgerElement("", "REGISTRATION", Colors.White, "chameleon://content/reg")
                .AddStandardHamburgerElement("", "LOCATION", Colors.White, "chameleon://content/location")
                .AddStandardHamburgerElement("", "PARTNERS", Colors.White, "chameleon://content/partners");

            // The window with id "home", which the HOME PAGE menu entry targets. Its body is
            // scrollable and stacks a full-width image from a res: resource, a separator, the
            // event name, date and city in large light-gray text, a title and a justified
            // introduction paragraph.
            WindowBuilder mainWindow = new WindowBuilder()
                .SetId("home")
                .SetTopBar("Mobilise Your Business", redColor)
                .SetHamburgerElements(hamburgerElements)
                .SetContentElements(new ContentBuilder().SetBackgroundColor(grayColor)
                    .SetTextColor(Colors.White).SetScrollable(true)
                    .AddFullWidthImage("res:okonferencji.jpg")
                    .AddTransparentSeparator(20.0f)
                                        .AddCustomText("Mobilise Your Business\nApril 19, 2018\nCopenhagen"
                    ,TextSize.Large
                    ,  false, Colors.LightGray, TextAlignment.Left, null)
                    .AddTitleText("Introduction", TextAlignment.Left)
                    .AddText("During the event we would like to introduce Xamarin to you providing substantial information about how to develop outstanding mobile experiences for every platform desired. We will take a look at both Xamarin theory and show you some practical appliances. Focusing on enterprise-class solutions we will also bring Microsoft Azure closer with its Cognitive Services able to provide comprehensive solution for your business’ needs. Last but not least we would like to shed some light on how can Microsoft and Alvirio help bring your ideas to life and explore new opportunities together."
                    , TextAlignment.Justify)
                    .AddTransparentSeparator(20.0f)
                    );

            // The "topics" window repeats one pattern three times: a left-aligned title, a large
            // light-gray subtitle through AddCustomText, then a body paragraph. The final 20-unit
            // separator leaves space below the last paragraph when scrolled to the end.
            WindowBuilder topicsWindow = new WindowBuilder().SetId("topics")
                .SetTopBar("TOPICS", redColor)
                .SetHamburgerElements(hamburgerElements)
                .SetContentElements(new ContentBuilder().SetBackgroundColor(grayColor)
                    .SetTextColor(Colors.White).SetScrollable(true)
                    .AddFullWidthImage("res:tematy.jpg")
                    .AddTitleText("Xamarin Theory", TextAlignment.Left)
                    .AddCustomText("Developing outstanding mobile experiences for every platform desired.", TextSize.Large,  false, Colors.LightGray, TextAlignment.Left, null)
                    .AddText("If you want to create a successful application, you cannot restrict it to a single platform. But do you really need to employ multiple teams to do the job? What options do you have and how do they differ from each other? This session will give you the answers.", TextAlignment.Left)
                    .AddTitleText("Xamarin Practice", TextAlignment.Left)
                    .AddCustomText("How to bite three platforms with one bite?", TextSize.Large,  false, Colors.LightGray, TextAlignment.Left, null)
                    .AddText("During this session we will get introduced to various techniques that can be used to decrease impact of unexpected difficulties. We will talk about how to build a good application, how to integrate it with the backend, how to make it offline-first, can such application communicate with peripheral devices?", TextAlignment.Left)
                
                    .AddTitleText("Mobile App Innovation", TextAlignment.Left)
                    .AddCustomText("Microsoft Cognitive Services.", TextSize.Large,  false, Colors.LightGray, TextAlignment.Left, null)
                    .AddText("Mobile, Cloud & AI - Talking about mobile today is like talking about the PC in early 2000s… it’s everywhere and a part of everything. Mobile + Cloud allow your apps to be high performand and contextual, and looking into the future we see mobile at the heart of the AI Revolution.", TextAlignment.Left)
                    .AddTransparentSeparator(20.0f));

            // The "program" window lists the agenda as pairs of calls: AddTextWithBold for the
            // time, then AddText for the item. Some items are followed by a second AddText whose
            // lines are joined with newline characters to show bullet-style sub-points. To insert
            // a slot, add both calls at the right place, because order in the chain is display
            // order.
            WindowBuilder programWindow = new WindowBuilder().SetId("program")
                .SetTopBar("PROGRAM", redColor)
                .SetHamburgerElements(hamburgerElements)
                .SetContentElements(new ContentBuilder().SetBackgroundColor(grayColor)
                    .SetTextColor(Colors.White).SetScrollable(true)
                    .AddFullWidthImage("res:program.jpg")
                    .AddTransparentSeparator(20.0f)
                    .AddTextWithBold("08:30 - 09:00")
                    .AddText("Registration / coffee and pastries")
                    .AddTextWithBold("09:00")
                    .AddText("Event welcome and introductory presentation")
                    .AddTextWithBold("09:30")
                    .AddText("How to bite 3 platforms with one bite - the theory")
                    .AddText("- Xamarin introduction\n" +
                             "- Xamarin vs hybrid\n" +
                             "- Architectural overview\n" +
                             "- Building enterprise-class applications with Xamarin")
                    .AddTextWithBold("10:30")
                    .AddText("Coffee break")
                    .AddTextWithBold("11:00")
                    .AddText("How to bite 3 platforms with one bite – the practice")
                    .AddText("Case study presentation introducing:\n" +
                             "- Device Connectivity\n" +
                             "- Back-end heavy apps\n" +
                             "- Offline first")
                    .AddTextWithBold("12:00")
                    .AddText("Lunch")
                    .AddTextWithBold("13:00")
                    .AddText("Microsoft Exite part 1\n" +
                             "- Mobile and cloud\n" +
                             "- Microsoft Cognitive Services")
                    .AddTextWithBold("13:30")
                    .AddText("Coffee break")
                    .AddTextWithBold("13:45")
                    .AddText("Microsoft Exite part 2\n" +
                             "- Mobile and cloud\n" +
                             "- Microsoft Cognitive Services")
                    .AddTextWithBold("15:15")
                    .AddText("Coffee break")
                    .AddTextWithBold("15:30")
                    .AddText("Closing session – How to explore opportunities together")
                    .AddTextWithBold("16:00-17:00")
                    .AddText("Networking")
                    );


            // The "reg" window mixes centered bold text with two tappable images scaled by 0.3f.
            // Their action arguments make the register image open an http link and the send image
            // open a mailto link, so the links are data carried by the images rather than separate
            // buttons.
            WindowBuilder regWindow = new WindowBuilder().SetId("reg")
                .SetTopBar("REGISTRATION", redColor)
                .SetHamburgerElements(hamburgerElements)
                .SetContentElements(new ContentBuilder().SetBackgroundColor(grayColor)
                    .SetTextColor(Colors.White).SetScrollable(true)
                    .AddFullWidthImage("res:rejestracja.jpg")
                    .AddTransparentSeparator(20.0f)
                    .AddTextWithBold("We look forward to meeting you in Copenhagen! Participation in the Mobilise Your Business conference is free of charge.", TextAlignment.Center, null)
                    .AddTransparentSeparator(20.0f)
                    .AddCustomSizeImage("res:register.png", 0.3f, action: "http://registration.example/?utm_source=Mobileapplication&utm_medium=button&utm_campaign=MobiliseYourBusiness")
                    .AddTransparentSeparator(20.0f)
                    .AddTextWithBold("If you have any further questions, please send us a message.", TextAlignment.Center)
                    .AddTransparentSeparator(20.0f)
                    .AddCustomSizeImage("res:send.png", 0.3f, action: "mailto:contact@organizer.example"));
            
            WindowBuilder locationWindow = new WindowBuilder().SetId("location")
                    .SetTopBar("LOCATION", redColor)
                    .SetHamburgerElements(hamburgerElements)
                    .SetContentElements(new ContentBuilder().SetBackgroundColor(grayColor)
                        .SetTextColor(Colors.White).SetScrollable(true)
                        .AddFullWidthImage("res:lokalizacja.jpg")
                        .AddText("Microsoft Development Center Copenhagen\nKanalvej 7, 2800 Kongens Lyngby, Denmark",
                            TextAlignment.Center)
                        .AddTransparentSeparator(20.0f)
                        .AddCustomSizeImage("res:navigate.png", 0.3f,
                            action: "chameleon://action/navigateToRoute/address=Kanalvej 7, 2800 Kongens Lyngby, Denmark")
                        );

            // Unlike the other five windows, "partners" uses a white background with black text.
            // Its logos are sized by different fractions (0.5f, 0.75f, 0.6f). Only the organizer
            // logo carries an action link; the two partner logos are not tappable.
            WindowBuilder partnersWindow = new WindowBuilder()
                .SetId("partners")
                .SetTopBar("PARTNERS", redColor)
                .SetHamburgerElements(hamburgerElements)
                .SetContentElements(new ContentBuilder().SetBackgroundColor(Colors.White)
                    .SetTextColor(Colors.Black).SetScrollable(true)
                    .AddTitleText("ORGANIZER", TextAlignment.Center)
                    .AddTransparentSeparator(20.0f)
                    .AddCustomSizeImage("res:logo_alvirio.png", 0.5f, 0, action: "https://organizer.example/")
                    .AddTransparentSeparator(20.0f)
                    .AddTitleText("PARTNERS", TextAlignment.Center)
                    .AddCustomSizeImage("res:logo_microsoft.png", 0.75f)
                    .AddTransparentSeparator(20.0f)
                    .AddCustomSizeImage("res:logo_xamarin.png", 0.6f)
                    .AddTransparentSeparator(20.0f)
                    );
            
            // Registers the six windows on the app builder in this order. Each window id appears
            // once, and a window built above but left out of this chain is never attached, even
            // though its menu link still exists.
            appBuilder.AddWindow(mainWindow)
                .AddWindow(topicsWindow)
                .AddWindow(programWindow)
                .AddWindow(regWindow)
                .AddWindow(locationWindow)
                .AddWindow(partnersWindow);
        }
    }
}
