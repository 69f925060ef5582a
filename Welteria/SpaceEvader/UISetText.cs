/*
 * Writes a value into a TextMeshPro label through a composite format string, where {0} is replaced
 * by the value. For example, the format "Time: {0}s" with 12 shows "Time: 12s". Int values are
 * converted to text first.
 */
using TMPro;
using UnityEngine;

namespace Welteria.SpaceEvader
{
    public class UISetText : MonoBehaviour
    {
        [SerializeField]
        private string format = "{0}";

        [SerializeField]
        private TextMeshProUGUI label;

        public void SetText(int _newText)
        {
            SetText(_newText.ToString());
        }

        public void SetText(string _newText)
        {
            label.text = string.Format(format, _newText);
        }
    }
}
