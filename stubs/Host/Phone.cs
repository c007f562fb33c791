// Stand-in for the phone that hosts XF_Carousel: Xamarin.Forms platform services with no screen; the page shows as text.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XF_Carousel;

public class Phone : DispatchProxy
{
    public static App Start()
    {
        Device.PlatformServices = Create<IPlatformServices, Phone>();
        DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Phone>());
        return new App();
    }

    static void Main(string[] args)
    {
        Trace.Listeners.Add(new ConsoleTraceListener());
        var page = Start().MainPage;
        var carousel = (CarouselViewControl)((ContentPage)page).Content;
        Console.WriteLine(page.Title);
        foreach (Image image in carousel.ItemsSource)
        {
            var file = ((FileImageSource)image.Source).File;
            File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, file));
            Console.WriteLine(file);
        }
        foreach (var arg in args)
            if (!carousel.SwipeTo(int.Parse(arg)))
                Console.WriteLine("Swipe to page " + arg + " refused.");
    }

    // The platform services that a run calls; the others are not supported.
    protected override object Invoke(MethodInfo method, object[] args)
    {
        switch (method.Name)
        {
            case "GetSystemResources": return new ResourceDictionary();
            case "GetAssemblies": return AppDomain.CurrentDomain.GetAssemblies();
            case "get_RequestedTheme": return OSAppTheme.Unspecified;
            case "get_IsInvokeRequired": return false;
            // Every other platform or resource member throws here, whereas a device platform
            // supplies a working implementation.
            default: throw new NotSupportedException(method.Name);
        }
    }
}
