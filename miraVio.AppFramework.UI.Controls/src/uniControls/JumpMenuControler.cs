/*
 * Returns a jump menu's program list: either the stored list as is or, when useSelector was true
 * at construction, what the destination selector returns for that list and the source view.
 */
namespace miraVio.AppFramework.UI.Controls.uniControls
{
    using System.Collections.Generic;

    public class JumpMenuControler
    {
        private readonly IDestinationSelector _destinationSelector;

        private readonly List<string> _list;

        private readonly IDrillDownView _sourceView;

        private readonly bool _useSelector;

        public JumpMenuControler(IDestinationSelector _destinationSelector, List<string> programList, IDrillDownView sourceView, bool useSelector)
        {
            this._destinationSelector = _destinationSelector;
            _list = programList;
            _sourceView = sourceView;
            _useSelector = useSelector;
        }

        public List<string> GetProgramList()
        {
            if (_useSelector)
            {
                return _destinationSelector.SelectDestinations(_list, _sourceView);
            }
            else
            {
                // This is the list object given to the constructor, so changes made to it show up
                // in later calls.
                return _list;
            }
        }
    }
}
