/*
 * Button handlers that load scenes by build index 5 or 0.
 */
using UnityEngine;

public class CharactersMnager : MonoBehaviour
{
    public void ReturnHome()
    {
        Application.LoadLevel(5);
    }
    public void ReturnHomeArb()
    {
        Application.LoadLevel(0);
    }
}
