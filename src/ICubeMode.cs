using UnityEngine;

/// Interface for last cube mode.
public interface ICubeMode {
  /// <summary>
  /// Enter and Exit switch the mode; IsActive reports which state it is in.
  /// </summary>
  void Enter();
  void Exit();
  bool IsActive();
}
