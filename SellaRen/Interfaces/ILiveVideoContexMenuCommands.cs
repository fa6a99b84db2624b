/*
 * Context-menu commands for a live view: start replay or go to a preset.
 */
using System.Windows.Input;

namespace SellaRen.Interfaces
{
    public interface ILiveVideoContexMenuCommands
    {
        ICommand ReplayCommand { get; }
        ICommand GotoPresetCommand { get; }
    }
}
