/*
 * Declares an EventDispatcher subclass that adds no state or behaviour of its own.
 */
using UnityEngine;

public class Timer : EventDispatcher {

}
