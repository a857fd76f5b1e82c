// Stand-in for HOTween: nothing in it is called.
namespace Holoville.HOTween {
}
