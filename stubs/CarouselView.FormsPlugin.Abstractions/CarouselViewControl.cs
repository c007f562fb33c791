// Stand-in for the CarouselView.FormsPlugin package, which the registry does not serve: only what XF_Carousel uses.
using System;
using System.Collections;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum ScrollDirection { Left, Right }

    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    public class ScrolledEventArgs : EventArgs
    {
        public double NewValue { get; set; }
        public ScrollDirection Direction { get; set; }
    }

    public class CarouselViewControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl));
        public static readonly BindableProperty PositionSelectedCommandProperty = BindableProperty.Create(nameof(PositionSelectedCommand), typeof(ICommand), typeof(CarouselViewControl));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public ICommand PositionSelectedCommand { get => (ICommand)GetValue(PositionSelectedCommandProperty); set => SetValue(PositionSelectedCommandProperty, value); }
        /// <summary>
        /// ShowArrows and ShowIndicators are plain properties in this stub, so bindings to them do
        /// nothing, unlike the plugin, where they are bindable properties; Position likewise cannot
        /// be set from outside here.
        /// </summary>
        public bool ShowArrows { get; set; }
        public bool ShowIndicators { get; set; }
        public StackOrientation Orientation { get; set; }
        public int Position { get; private set; }

        public event EventHandler<PositionSelectedEventArgs> PositionSelected;
        public event EventHandler<ScrolledEventArgs> Scrolled;

        // A swipe to page n, as the platform reports it; false when the carousel does not hold n or already shows it.
        public bool SwipeTo(int n)
        {
            if (n < 0 || n >= (ItemsSource?.Cast<object>().Count() ?? 0) || n == Position)
                return false;
            var direction = n > Position ? ScrollDirection.Right : ScrollDirection.Left;
            foreach (var percent in new[] { 50, 100 })
                Scrolled?.Invoke(this, new ScrolledEventArgs { NewValue = percent, Direction = direction });
            Position = n;
            PositionSelected?.Invoke(this, new PositionSelectedEventArgs { NewValue = n });
            PositionSelectedCommand?.Execute(null);
            return true;
        }
    }
}
