/*
 * Journey page that moves an item index forward, with auto-cycle settings that default to a
 * two-second interval.
 */
using IxreFen.Components;
using Microsoft.AspNetCore.Components;

namespace IxreFen.Pages
{
    public partial class ShareStory : Journey
    {
        private int selectedIndex;
        public int SelectedIndex { get; set; }
        public bool AutoCycle { get; set; }
        private TimeSpan AutoCycleTime { get; set; } = TimeSpan.FromSeconds(2);
        private void NextItem()
        {
            // Caps the index at 2: starting from 0, calls give 1, then 2, then it stays at 2.
            if (selectedIndex < 2)
            {
                selectedIndex += 1;
            }
        }
    }
}
