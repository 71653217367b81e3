/*
 * Button handlers that each load one fixed build index. The plain handlers load 2 and 3, and the
 * Arb-suffixed ones load 8 and 9.
 */
using UnityEngine;

public class StickMan : MonoBehaviour
{
    public void LoadStickman()
    {
        Application.LoadLevel(2);
    }

    public void LoadStickwomen()
    {
        Application.LoadLevel(3);
    }

    public void LoadStickmanArb()
    {
        Application.LoadLevel(8);
    }

    public void LoadStickwomenArb()
    {
        Application.LoadLevel(9);
    }
}
