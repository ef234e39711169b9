/*
 * Horizontal alignment of an image, either left or right.
 */
using UnityEngine;

public enum ImageAlign{left, right}
