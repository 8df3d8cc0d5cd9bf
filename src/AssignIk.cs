/*
 * Drives both hands of the player's humanoid Animator toward assigned target transforms during
 * Unity's IK pass. Awake caches the Animator and the player's starting local pose. On each IK
 * pass, OnAnimatorIK either pins the hands at full weight to the IKPoints targets, or zeroes their
 * weights so the animation clips control the hands again.
 */
using UnityEngine;

public class AssignIk : MonoBehaviour
{
    public Animator animator;
    public bool ikActive = false;
    public IKPointsClass IKPoints;
    public Transform player,eventPoint;
    Vector3 myPosition;
    Quaternion myRotation;

    /// <summary>
    /// Serializable so the four target slots show as one group in the Inspector; only the two hand
    /// slots are read below.
    /// </summary>
    [System.Serializable]
    public class IKPointsClass
    {
        public Transform rightHand, leftHand, rightFoot, leftFoot;
    }

    void Awake()
    {
       
        // player must be assigned before Awake runs, or this lookup throws.
        animator = player.GetComponent<Animator>();
        myPosition = player.localPosition;
        myRotation = player.localRotation;
    }
    // Update is called once per frame
    void Update()
    {

    }

    void OnAnimatorIK()
    {
        // Skips the whole pass while the player's Animator is disabled, leaving the weights as
        // they were last set.
        if (!player.GetComponent<Animator>().enabled)
        {
            return;
        }
        if (animator)
        {
            if (ikActive)
            {
                animator.SetIKPositionWeight(AvatarIKGoal.RightHand, ikActive ? 1 : 0);
                animator.SetIKRotationWeight(AvatarIKGoal.RightHand, ikActive ? 1 : 0);

                animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, ikActive ? 1 : 0);
                animator.SetIKRotationWeight(AvatarIKGoal.LeftHand, ikActive ? 1 : 0);
                // Each hand's position and rotation are set only when its target is assigned; the
                // weights above are raised either way.
                if (IKPoints.leftHand != null)
                {
                    animator.SetIKPosition(AvatarIKGoal.LeftHand, IKPoints.leftHand.position);
                    animator.SetIKRotation(AvatarIKGoal.LeftHand, IKPoints.leftHand.rotation);
                }
                if (IKPoints.rightHand != null)
                {
                    animator.SetIKPosition(AvatarIKGoal.RightHand, IKPoints.rightHand.position);
                    animator.SetIKRotation(AvatarIKGoal.RightHand, IKPoints.rightHand.rotation);
                }
            }
            else
            {
                // Zero weights hand control of both hands back to the animation.
                animator.SetIKPositionWeight(AvatarIKGoal.RightHand, 0);
                animator.SetIKRotationWeight(AvatarIKGoal.RightHand, 0);
                animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 0);
                animator.SetIKRotationWeight(AvatarIKGoal.LeftHand, 0);
            }
        }
    }
}
