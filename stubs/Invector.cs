// Stands in for the Invector controller, a paid asset: the script only holds a reference.
namespace Invector.CharacterController
{
    public class vThirdPersonController
    {
    }
}
