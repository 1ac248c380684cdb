/// <summary>
/// Callbacks for an animation's start, per-frame progress with the total frame count, and
/// completion.
/// </summary>
public interface AnimationListener {

    void animationStarted(int animation);
    void animationUpdated(int animation,int frame,int frames);
    void animationComplete(int animation);
}
