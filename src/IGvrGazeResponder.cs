using UnityEngine;

/// Interface for responding to gaze events, such as entering, exiting, and triggering the active
/// gaze object.
public interface IGvrGazeResponder {
  /// Called when an object has just entered a state of being gazed at.
  void OnGazeEnter();
  /// Called when an object has just exited a state of being gazed at.
  void OnGazeExit();
  /// Called when the trigger action is inititated (currently: tap events) for the current object
  /// being gazed at.
  void OnGazeTrigger();
}
