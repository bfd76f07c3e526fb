/*
 * Steps frame indices for sprite animations. A subclass calls Init with its frame count and
 * implements UpdateFrame to draw a given index. While Playing, Update accumulates frame time;
 * whenever it exceeds _ainmDeltaTime, it advances the index by Style and passes in-range indices
 * to UpdateFrame. Play restarts before the first frame, and Stop freezes on the current frame.
 */
using UnityEngine;

public abstract class SpriteFrameAnimationBase : MonoBehaviour {


    public enum State
    {
        Playing,
        Stoped,
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    /// <summary>
    /// Starts at -1, set on enable and by Play, so the first step shows frame 0.
    /// </summary>
    int _ainmIndex;
    float _passTime;
    State _state;
    bool _isPlayingForward;


    public Style _style = Style.Loop;
    public bool playAutomatically = true;
    public float _ainmDeltaTime = 0.5f;

    /// <summary>
    /// Stays -1 until Init runs; while it is negative, UpdateAnim logs an error and skips.
    /// </summary>
    int _animFrameCount = -1;

    void OnEnable()
    {
        _ainmIndex = -1;
    }

    void Update()
    {
        switch (_state)
        {
            case State.Stoped:
                break;
            case State.Playing:
                UpdateAnim();
                break;
        }
    }

    protected void Init(int animFrameCount)
    {
        _animFrameCount = animFrameCount;

        if (playAutomatically)
        {
            _state = State.Playing;
        }
        else
        {
            _state = State.Stoped;
        }
    }

    void UpdateAnim()
    {
        if (_animFrameCount < 0)
        {
            Debug.LogError("Method Init() hasn't called !");
            return;
        }

        _passTime += Time.deltaTime;
        if (_passTime > _ainmDeltaTime)
        {
            // Time beyond the threshold is discarded, so at most one frame advances per Update and
            // per _ainmDeltaTime.
            _passTime = 0f;
            if (UpdateFrameIndex())
            {
                if (_ainmIndex >= 0 && _ainmIndex < _animFrameCount)
                {
                    UpdateFrame(_ainmIndex);
                }
            }
        }
    }

    bool UpdateFrameIndex()
    {
        switch (_style)
        {
            case Style.Loop:
                // Needs a positive frame count: after Init(0) this modulo throws
                // DivideByZeroException.
                _ainmIndex = (_ainmIndex + 1) % _animFrameCount;
                break;

            case Style.Once:
                // Past the last frame this returns false and the index keeps growing, so nothing
                // more is drawn until Play, although the state stays Playing.
                ++_ainmIndex;
                if (_ainmIndex >= _animFrameCount)
                {
                    return false;
                }
                break;

            // After Play() with 4 frames, the drawn order is 0,1,2,3,2,1,0,1,2,3, and so on.
            case Style.PingPong:
                // Without a call to Play, _isPlayingForward starts false: from -1 the index steps
                // to -2 and bounces to 0, so playback still begins at frame 0.
                if (_isPlayingForward)
                {
                    ++_ainmIndex;
                    if (_ainmIndex >= _animFrameCount)
                    {
                        _isPlayingForward = false;
                        _ainmIndex -= 2;
                    }
                }
                else
                {
                    --_ainmIndex;
                    if (_ainmIndex < 0)
                    {
                        _isPlayingForward = true;
                        _ainmIndex += 2;
                    }
                }
                break;
        }

        return true;
    }

    public abstract void UpdateFrame(int ainmIndex);



    public void Play()
    {
        _ainmIndex = -1;
        _isPlayingForward = true;
        _state = State.Playing;
    }

    public void Stop()
    {
        _state = State.Stoped;
    }



    
}
