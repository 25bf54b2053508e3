/*
 * Declares highlight callbacks: mouse-over, plus down, held and up for two fire buttons.
 */
using UnityEngine;

public interface IHighlightingTarget{
		void OnHighlightingMouseOver();
		void OnHighlightingFire1Down();
		void OnHighlightingFire1Held();
		void OnHighlightingFire1Up();
        void OnHighlightingFire2Down();
        void OnHighlightingFire2Held();
        void OnHighlightingFire2Up();
}
