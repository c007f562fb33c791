/*
 * Sets up a demo page whose view model supplies four full-fill images and a command, and logs
 * carousel activity to the debug output. The page makes a new MainViewModel its binding context,
 * so data bindings on the page resolve against that object. The two event handlers only write the
 * new position, the scroll percentage and the direction.
 */
using Xamarin.Forms;
using System.Diagnostics;
using System.Collections.ObjectModel;
using CarouselView.FormsPlugin.Abstractions;
using System.ComponentModel;

namespace XF_Carousel
{ 
    public partial class MainPage : ContentPage
    {
        private MainViewModel _vm;

        public  MainPage()
        {
            InitializeComponent();
            Title = "Demo - CarouselView";

            // One instance serves as both _vm and BindingContext, so code-behind and bindings
            // share the same state.
            BindingContext = _vm = new MainViewModel();
        }

        private void Handle_PositionSelected (object sender, PositionSelectedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Posição " + e.NewValue + " Selecionada.");
        }

        private void Handle_Scrolled (object sender, CarouselView.FormsPlugin.Abstractions.ScrolledEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Rolada para " + e.NewValue + " por cento.");
            System.Diagnostics.Debug.WriteLine("Direção = " + e.Direction);
        }
    }

    public class MainViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so this check skips raising it.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Command PositionCommand { get; protected set; }

        private ObservableCollection<View> _views;
        public ObservableCollection<View> Views
        {
            get { return _views; }
            set
            {
                _views = value;
                // Only replacing the whole collection is reported here. Item adds and removes are
                // reported by ObservableCollection itself.
                OnPropertyChanged("Views");
            }
        }
        public MainViewModel()
        {
            Views = new ObservableCollection<View>
            {
                new Image { Source = "doce1.jpg", Aspect = Aspect.AspectFill },
                new Image { Source = "doce2.jpg", Aspect = Aspect.AspectFill },
                new Image { Source = "doce3.jpg", Aspect = Aspect.AspectFill },
                new Image { Source = "doce4.jpg", Aspect = Aspect.AspectFill }
            };

            // The command takes no parameter and has no can-execute check, so it stays enabled and
            // only logs.
            PositionCommand = new Command(() =>
            {
                System.Diagnostics.Debug.WriteLine("Posição selecionada.");
            });
        }
    }
}
