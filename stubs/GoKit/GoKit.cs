// Stand-in for the GoKit tween library, written from this game's calls: splines read from text,
// position and path tweens, chains of tweens, and Go, the behaviour whose Update drives them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public enum GoLookAtType { NextPathNode, TargetTransform }

/// <summary>A path through points given as "x,y,z" separated by ";": a Catmull-Rom curve or
/// straight lines, its time split between the segments by their length.</summary>
public class GoSpline
{
	readonly Vector3[] points;
	readonly float[] ends;
	readonly bool straight;

	public GoSpline(string text, bool useStraightLines)
	{
		straight = useStraightLines;
		points = text.Split(';', StringSplitOptions.RemoveEmptyEntries)
			.Select(point => point.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray())
			.Select(v => new Vector3(v[0], v[1], v[2])).ToArray();
		ends = new float[points.Length - 1];
		float length = 0;
		for (int i = 0; i < ends.Length; i++) ends[i] = length += Vector3.Distance(points[i], points[i + 1]);
		for (int i = 0; i < ends.Length; i++) ends[i] /= length;
	}

	/// <summary>The point at t, from 0 at the first point to 1 at the last.</summary>
	public Vector3 getPoint(float t)
	{
		int i = 0;
		while (i < ends.Length - 1 && t > ends[i]) i++;
		float start = i == 0 ? 0 : ends[i - 1], u = (t - start) / (ends[i] - start);
		Vector3 p1 = points[i], p2 = points[i + 1];
		if (straight) return p1 + (p2 - p1) * u;
		Vector3 p0 = points[Math.Max(i - 1, 0)], p3 = points[Math.Min(i + 2, points.Length - 1)];
		return (p1 * 2 + (p2 - p0) * u + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (u * u) + (p1 * 3 - p0 - p2 * 3 + p3) * (u * u * u)) * 0.5f;
	}
}

public class GoTweenConfig
{
	internal Vector3 endPosition;
	internal GoSpline path;
	internal bool relative;
	internal GoLookAtType lookAtType;
	internal Transform lookTarget;
	internal int iterations = 1;

	/// <summary>Moves from where the target is when the tween starts to the value.</summary>
	public GoTweenConfig position(Vector3 endValue)
	{
		endPosition = endValue;
		return this;
	}

	/// <summary>Moves along the path (from where the target starts, when relative), facing along
	/// it (NextPathNode) or looking at lookTarget, when there is one (TargetTransform).</summary>
	public GoTweenConfig positionPath(GoSpline path, bool relative, GoLookAtType lookAtType, Transform lookTarget)
	{
		this.path = path;
		this.relative = relative;
		this.lookAtType = lookAtType;
		this.lookTarget = lookTarget;
		return this;
	}

	/// <summary>How many passes, each starting over; -1 for ever.</summary>
	public GoTweenConfig setIterations(int iterations)
	{
		this.iterations = iterations;
		return this;
	}
}

public class GoTweenCollectionConfig
{
	internal int iterations = 1;

	public GoTweenCollectionConfig setIterations(int iterations)
	{
		this.iterations = iterations;
		return this;
	}
}

public abstract class AbstractGoTween
{
	protected int iterations;
	int pass;
	bool running;
	internal bool isComplete;
	Action<AbstractGoTween> onComplete;

	public void play() => Go.add(this);

	/// <summary>Stops it for good.</summary>
	public void destroy() => isComplete = true;

	/// <summary>Called once the last pass is over.</summary>
	public void setOnCompleteHandler(Action<AbstractGoTween> onComplete) => this.onComplete = onComplete;

	protected abstract void begin();

	/// <summary>Runs the pass on by dt: the time left over once the pass is over, else -1.</summary>
	protected abstract float step(float dt);

	internal void restart()
	{
		pass = 0;
		running = false;
		isComplete = false;
	}

	/// <summary>Runs on by dt, pass after pass: the time left over once the last is over.</summary>
	internal float advance(float dt)
	{
		while (!isComplete)
		{
			if (!running) begin();
			running = true;
			float left = step(dt);
			if (left < 0) return 0;
			running = false;
			dt = left;
			if (++pass == iterations)
			{
				isComplete = true;
				onComplete?.Invoke(this);
			}
		}
		return dt;
	}
}

public class GoTween : AbstractGoTween
{
	readonly Transform target;
	readonly float duration;
	readonly GoTweenConfig config;
	float elapsed;
	Vector3 start;

	public GoTween(Transform target, float duration, GoTweenConfig config)
	{
		this.target = target;
		this.duration = duration;
		this.config = config;
		iterations = config.iterations;
	}

	protected override void begin()
	{
		elapsed = 0;
		start = target.position;
	}

	protected override float step(float dt)
	{
		elapsed += dt;
		float t = Math.Min(elapsed / duration, 1);
		if (config.path == null)
		{
			target.position = start + (config.endPosition - start) * t;
		}
		else
		{
			var next = config.path.getPoint(t) + (config.relative ? start : Vector3.zero);
			if (config.lookAtType == GoLookAtType.TargetTransform) { if (config.lookTarget != null) target.LookAt(config.lookTarget); }
			else if ((next - target.position).magnitude > 0) target.rotation = Quaternion.LookRotation(next - target.position);
			target.position = next;
		}
		return elapsed >= duration ? elapsed - duration : -1;
	}
}

/// <summary>Plays the appended tweens one after another.</summary>
public class GoTweenChain : AbstractGoTween
{
	readonly List<AbstractGoTween> tweens = new List<AbstractGoTween>();
	int current;

	public GoTweenChain(GoTweenCollectionConfig config) => iterations = config.iterations;

	public GoTweenChain append(AbstractGoTween tween)
	{
		tweens.Add(tween);
		return this;
	}

	protected override void begin()
	{
		current = 0;
		tweens.ForEach(tween => tween.restart());
	}

	protected override float step(float dt)
	{
		for (; current < tweens.Count; current++)
		{
			dt = tweens[current].advance(dt);
			if (!tweens[current].isComplete) return -1;
		}
		return dt;
	}
}

/// <summary>The behaviour, on a hidden object made on first use, whose Update runs every playing
/// tween by Time.deltaTime; a scene load drops it with its tweens.</summary>
public class Go : MonoBehaviour
{
	static Go instance;
	readonly List<AbstractGoTween> tweens = new List<AbstractGoTween>();

	public static GoTween to(Transform target, float duration, GoTweenConfig config)
	{
		var tween = new GoTween(target, duration, config);
		tween.play();
		return tween;
	}

	internal static void add(AbstractGoTween tween)
	{
		if (!instance) instance = new GameObject("Go", typeof(Go)) { hideFlags = HideFlags.HideInHierarchy }.GetComponent(typeof(Go)) as Go;
		instance.tweens.Add(tween);
	}

	public override void Update()
	{
		tweens.ToList().ForEach(tween => tween.advance(Time.deltaTime));
		tweens.RemoveAll(tween => tween.isComplete);
	}
}
