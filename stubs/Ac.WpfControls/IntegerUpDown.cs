// Stand-in for Ac.WpfControls.IntegerUpDown (the maker's control library): only its constructor is called.
namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
    }
}
