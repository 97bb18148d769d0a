/*
 * Rate prompt window whose behavior comes entirely from Window.
 */
using UnityEngine;

public class PopUpRateMe : Window
{
}
