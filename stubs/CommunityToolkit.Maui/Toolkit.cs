// Stand-in for CommunityToolkit.Maui: the two behaviors that the app's XAML uses and the
// builder call that MauiProgram makes, written from those callers.
using System.Reflection;
using System.Windows.Input;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        /// <summary>
        /// Returns the builder untouched in this stub, whereas the toolkit's own call configures it
        /// for the toolkit.
        /// </summary>
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
    }
}

namespace CommunityToolkit.Maui.Behaviors
{
    /// <summary>Runs Command each time the element raises the event named by EventName.</summary>
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        VisualElement elemento;
        EventInfo evento;
        Delegate manipulador;

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            elemento = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnElementBindingContextChanged;

            evento = bindable.GetType().GetEvent(EventName)
                ?? throw new ArgumentException($"{bindable.GetType().Name} has no event {EventName}");
            manipulador = Delegate.CreateDelegate(evento.EventHandlerType, this, nameof(OnEvent));
            evento.AddEventHandler(bindable, manipulador);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            evento.RemoveEventHandler(bindable, manipulador);
            bindable.BindingContextChanged -= OnElementBindingContextChanged;
            elemento = null;
            base.OnDetachingFrom(bindable);
        }

        void OnElementBindingContextChanged(object sender, EventArgs e) => BindingContext = elemento.BindingContext;

        void OnEvent(object sender, EventArgs e)
        {
            // The command always gets null here; the toolkit's behavior also offers a
            // CommandParameter, which this stub lacks.
            if (Command?.CanExecute(null) == true)
                Command.Execute(null);
        }
    }

    /// <summary>Holds the tint for an icon; tinting the pixels is the platform renderer's work.</summary>
    public class IconTintColorBehavior : Behavior<View>
    {
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }
    }
}
