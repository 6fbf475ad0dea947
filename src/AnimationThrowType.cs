/// <summary>
/// Lists game moments such as pause, shoot, collide and cannon lock.
/// </summary>
public enum AnimationThrowType
{
    OnAwake,
    OnPause,
    OnResume,
    OnGameOver,
    OnInsert,
    OnShoot,
    OnCollide,
    OnDestroy,
    OnCreate,
    OnCannonLocked,
    OnCannonUnlocked
}
