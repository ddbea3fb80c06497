/*
 * Tutorial callback signature that takes an integer id.
 */
using UnityEngine;


public delegate void TutorialEventHandler( int id );
