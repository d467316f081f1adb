/*
 * Makes animation sync owner-authoritative, so the owning client drives the animator state.
 */
using Unity.Netcode.Components;
public class OwnerNetworkAnimator : NetworkAnimator
{
    protected override bool OnIsServerAuthoritative()
    {
        return false;
    }
}
