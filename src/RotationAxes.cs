/// <summary>
/// Which way a drag turns the view in Rotation: both axes, only around y, or only the pitch.
/// </summary>
public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
