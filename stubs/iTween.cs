// iTween's stand-in: ScaleTo and MoveTo move linearly to x, y, z over "time" seconds, in the engine's frame loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { easeOutExpo, spring }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ScaleTo(GameObject target, Hashtable args) =>
        Engine.Run(To(target.transform.localScale, args, value => target.transform.localScale = value));

    public static void MoveTo(GameObject target, Hashtable args) =>
        Engine.Run(To(target.transform.position, args, value => target.transform.position = value));

    static IEnumerator To(Vector3 from, Hashtable args, Action<Vector3> set)
    {
        float Arg(string key, float current) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;
        // iTween also honours keys such as easetype and delay; this stub reads only x, y, z and
        // time and always moves linearly.
        float x = Arg("x", from.x), y = Arg("y", from.y), z = Arg("z", from.z), time = Arg("time", 1), start = Time.time;
        for (float t = 0; t < 1; t = (Time.time - start) / time)
        {
            set(new Vector3(from.x + (x - from.x) * t, from.y + (y - from.y) * t, from.z + (z - from.z) * t));
            yield return null;
        }
        set(new Vector3(x, y, z));
    }
}
