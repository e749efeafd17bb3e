// Stand-in for the DOTween package: DOLocalJump brings localPosition to endValue over duration
// (no arc is drawn, so the jump is a straight move), through the iTween stand-in.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping) =>
            iTween.MoveTo(target.gameObject, iTween.Hash("position", endValue, "islocal", true, "time", duration));
    }
}
