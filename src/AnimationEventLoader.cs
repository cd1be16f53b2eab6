using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs code at points of an Animation's clips: each added event calls back into this loader with
/// the index of its handle.
/// </summary>
public class AnimationEventLoader : MonoBehaviour
{
    private readonly List<Action> _handles = new List<Action>();

    public static AnimationEventLoader BuildBind(Animation anim)
    {
        AnimationEventLoader loader = anim.GetComponent<AnimationEventLoader>();
        if (loader == null)
        {
            loader = anim.gameObject.AddComponent<AnimationEventLoader>();
        }
        return loader;
    }

    /// <summary>
    /// time is a fraction of the clip's length: 1.0 is its end.
    /// </summary>
    public void AddAnimationEvent(AnimationClip clip, float time, Action handle)
    {
        AnimationEvent animEvent = new AnimationEvent();
        animEvent.time = time * clip.length;
        animEvent.functionName = nameof(OnAnimationEvent);
        animEvent.intParameter = _handles.Count;
        _handles.Add(handle);
        clip.AddEvent(animEvent);
    }

    private void OnAnimationEvent(int index)
    {
        _handles[index]();
    }
}
