// Stand-in for the Standard Assets' first-person controller (not Unity's): PauseResume only
// switches it off and on, so it has no members of its own.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
    }
}
