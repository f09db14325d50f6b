using UnityEngine;

/// <summary>
/// A pointer that an input module drives. The module raycasts with the radii from GetPointerRadius
/// up to GetMaxPointerDistance from GetPointerTransform. It reports enter, hover, exit and click
/// events to the pointer. Hover follows enter while the pointer stays on the same object.
/// </summary>
public interface IGvrPointer {
  /// Returns whether the current input module should use the enter radius or the exit radius for
  /// pointer raycasting.
  ///
  /// The current input module isn't clever, this check happens before the pointer manager calls
  /// OnExit.  This means during the frame that the pointer exits an object, the enter radius still
  /// needs to be used.  By only switching the radius when the check returns true until it returns
  /// false will simulate an OnExit call actually happening first.
  bool ShouldUseExitRadiusForRaycast { get; set; }

  /// Event called when a pointer module starts using this pointer.
  void OnInputModuleEnabled();

  /// Event called when a pointer module stops using this pointer.
  void OnInputModuleDisabled();

  /// Event called when the pointer enters a new game object.
  void OnPointerEnter(GameObject targetObject, Vector3 intersectionPosition, Ray intersectionRay,
      bool isInteractive);

  /// Event called when the pointer moves while still not exiting the objects.
  void OnPointerHover(GameObject targetObject, Vector3 intersectionPosition, Ray intersectionRay,
      bool isInteractive);

  /// Event called when the pointer exits the current game object.
  void OnPointerExit(GameObject targetObject);

  /// Event called when the pointer click/tap is triggered.
  void OnPointerClickDown();

  /// Event called when the pointer click/tap is released.
  void OnPointerClickUp();

  /// Returns the distance of the maximum pointer point.
  float GetMaxPointerDistance();

  /// Returns the pointer transform.
  Transform GetPointerTransform();

  /// Returns the radius of the pointer as it collides with other objects at enter and exit.
  void GetPointerRadius(out float enterRadius, out float exitRadius);
}
