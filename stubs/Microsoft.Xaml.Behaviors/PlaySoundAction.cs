// Stand-in for Microsoft.Xaml.Behaviors.Media.PlaySoundAction (package Microsoft.Xaml.Behaviors.Wpf): only its constructor is called.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
