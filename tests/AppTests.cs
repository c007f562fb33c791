/*
 * Starts the app on the Phone stub and checks the carousel page: its bindings to the view model,
 * the trace lines a swipe writes, which swipes are refused, and rebinding after the view model's
 * Views collection is replaced. xUnit builds a new instance for each test, so every test gets a
 * fresh page and view model with the carousel at position 0. Each instance adds itself as a trace
 * listener so that lines the app traces land in log, and Dispose removes it so that no other
 * test's lines are caught.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xunit;
using XF_Carousel;

public class AppTests : TraceListener
{
    readonly List<string> log = new();
    /// <summary>
    /// A page built in the field initializer gives each test its own App, so a swipe made in one
    /// test cannot shift the starting position of another.
    /// </summary>
    readonly ContentPage page = (ContentPage)Phone.Start().MainPage;
    CarouselViewControl Carousel => (CarouselViewControl)page.Content;
    MainViewModel ViewModel => (MainViewModel)page.BindingContext;

    public AppTests() => Trace.Listeners.Add(this);
    protected override void Dispose(bool disposing) => Trace.Listeners.Remove(this);
    public override void Write(string message) { }
    /// <summary>
    /// Only whole lines are recorded; Write fragments are dropped, so each entry in log is one
    /// traced line.
    /// </summary>
    public override void WriteLine(string message) => log.Add(message);

    [Fact]
    public void StartShowsTheFourImagesBoundToTheViewModel()
    {
        Assert.Equal("Demo - CarouselView", page.Title);
        Assert.Same(ViewModel.Views, Carousel.ItemsSource);
        Assert.Equal(new[] { "doce1.jpg", "doce2.jpg", "doce3.jpg", "doce4.jpg" }, ViewModel.Views.Select(v => ((FileImageSource)((Image)v).Source).File));
        Assert.Same(ViewModel.PositionCommand, Carousel.PositionSelectedCommand);
        Assert.True(Carousel.ShowArrows && Carousel.ShowIndicators && Carousel.Orientation == StackOrientation.Horizontal);
    }

    [Fact]
    public void ASwipeLogsTheScrollThenTheSelection()
    {
        Assert.True(Carousel.SwipeTo(2) && Carousel.SwipeTo(1));
        // The expected order follows SwipeTo: two Scrolled events (50 then 100), each logging
        // percent then direction, then the PositionSelected event, then the command. Swiping from
        // 0 to 2 goes Right, and from 2 back to 1 goes Left.
        Assert.Equal(new[] {
            "Rolada para 50 por cento.", "Direção = Right", "Rolada para 100 por cento.", "Direção = Right", "Posição 2 Selecionada.", "Posição selecionada.",
            "Rolada para 50 por cento.", "Direção = Left", "Rolada para 100 por cento.", "Direção = Left", "Posição 1 Selecionada.", "Posição selecionada." }, log);
    }

    [Fact]
    public void SwipesOutsideTheItemsOrToTheShownPageAreRefused()
    {
        // Page 0 is refused because the carousel starts there, and -1 is below the first item; the
        // second call runs only because the first returns false.
        Assert.False(Carousel.SwipeTo(0) || Carousel.SwipeTo(-1));
        Assert.Empty(log);
    }

    [Fact]
    public void ReplacingTheViewsRebindsTheCarousel()
    {
        var views = new ObservableCollection<View> { new Label(), new Label() };
        ViewModel.Views = views;
        Assert.Same(views, Carousel.ItemsSource);
        // With two labels the valid pages are 0 and 1, so 2 is refused; after Add the count is 3
        // and SwipeTo recounts ItemsSource on each call, so 2 is accepted.
        Assert.False(Carousel.SwipeTo(2));
        views.Add(new Label());
        Assert.True(Carousel.SwipeTo(2));
    }
}
