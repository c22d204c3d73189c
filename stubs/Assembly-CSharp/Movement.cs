// Stand-in for the game: how an agent or bullet moves and what it sees. No pathing or physics: an
// object sees another within its line-of-sight range, and turning sets its angle.
using UnityEngine;

public class Movement : MonoBehaviour
{
    public Agent agent;

    private float Range => agent == null ? 13f : agent.LOSRange;

    private bool Sees(PlayfieldObject other) => other != null && Vector2.Distance(transform.position, other.transform.position) <= Range;

    public bool HasLOSAgent(Agent otherAgent) => Sees(otherAgent);

    public bool HasLOSCombat(PlayfieldObject myObject) => Sees(myObject);

    public bool HasLOSObjectNormal(PlayfieldObject myObject) => Sees(myObject);

    public bool HasLOSObject360(PlayfieldObject myObject) => Sees(myObject);

    public void RotateToAngle(float angle) => transform.eulerAngles = new Vector3(0f, 0f, angle);

    public void RotateToAngleTransform(float angle) => RotateToAngle(angle);

    public void RotateToObjectOffsetTr(GameObject myObject)
    {
        Vector3 from = transform.position;
        Vector3 to = myObject.transform.position;
        RotateToAngle((float)(System.Math.Atan2(to.y - from.y, to.x - from.x) * 180.0 / System.Math.PI));
    }

    public void KnockForward(Quaternion myRotation, float myForce, bool fromClient)
    {
    }
}
