/*
 * An abstract training-instance form of the instance confirm popup flow that fixes the instance
 * and view types.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra
{
	public abstract class TrainingInstanceConfirmPopupAppFlowBase<TCan> : InstanceConfirmPopupAppFlowBase<TCan,
		DataModel.TrainingInstance,
		TrainingInstanceConfirmPopupAppFlowBaseView> where TCan : DataModelViewResult<DataModel.TrainingInstance>, new()
	{
	}
}
