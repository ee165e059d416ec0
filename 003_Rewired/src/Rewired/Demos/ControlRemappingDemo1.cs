using UnityEngine;

namespace Rewired.Demos
{
	public partial class ControlRemappingDemo1 : MonoBehaviour
	{
		private abstract class RemapStateBase
		{
			/// <summary>
			/// Confirmation is never assigned in this base, so it holds the enum default Waiting
			/// until a derived class sets it.
			/// </summary>
			public enum ConfirmationState
			{
				Waiting,
				Confirmed,
				Canceled
			}

			private static int sharedCounter;

			/// <summary>
			/// The protected setters on these properties mean that only this class and types
			/// derived from it can assign them.
			/// </summary>
			public int StateCode { get; protected set; }

			public ControlRemappingDemo1.AssignmentWizardStep Context { get; protected set; }

			public ControlRemappingDemo1.RemapStateBase.ConfirmationState Confirmation { get; protected set; }

			public ControlRemappingDemo1.DrawMode Binding { get; protected set; }

			public void ApplyBinding(ControlRemappingDemo1.DrawMode Binding)
			{
			}

			/// <summary>
			/// MaxAttempts is a static get-only property with no initializer, and this non-partial
			/// class has no static constructor, so it always reads 0.
			/// </summary>
			protected static int MaxAttempts { get; }

			public void ResetState()
			{
			}
		}

		private partial class ConfirmingRemapState : ControlRemappingDemo1.RemapStateBase
		{
			/// <summary>
			/// isLocked is the only storage behind every bool accessor. After SetPaused(true),
			/// IsAccepted, IsCanceled, IsExpired and HasErrors all return true as well.
			/// </summary>
			private bool isLocked;

			/// <summary>
			/// Priority is written by SetRetryStep, SetPageIndex, SetWaitSeconds, SetQueueDepth,
			/// SetCooldown and SetLastIndex. Getters such as GetRank, GetPageIndex and GetBatchSize
			/// read it.
			/// </summary>
			public int Priority { get; private set; }

			/// <summary>
			/// RetryDelay is written by setters such as SetPendingCount, SetPageSize, SetBatchSize
			/// and SetRetryBudget. Getters such as GetAttemptCount and GetErrorCount read it.
			/// </summary>
			public int RetryDelay { get; private set; }

			public int GetPendingCount()
			{
				return RetryDelay;
			}

			public bool IsAccepted()
			{
				return isLocked;
			}

			private void SetPendingCount(int value)
			{
				RetryDelay = value;
			}

			public int GetTotalCount()
			{
				return RetryDelay;
			}

			public int GetMaxRetries()
			{
				return RetryDelay;
			}

			private void SetLocked(bool value)
			{
				isLocked = value;
			}

			public bool IsRejected()
			{
				return isLocked;
			}

			public int GetRetryLimit()
			{
				return RetryDelay;
			}

			public int GetRank()
			{
				return Priority;
			}

			public int GetAttemptCount()
			{
				return RetryDelay;
			}

			public bool IsTimedOut()
			{
				return isLocked;
			}

			private void SetAccepted(bool value)
			{
				isLocked = value;
			}

			public bool IsEnabled()
			{
				return isLocked;
			}

			private void SetTotalCount(int value)
			{
				RetryDelay = value;
			}

			private void SetMaxRetries(int value)
			{
				RetryDelay = value;
			}

			private void SetRetryStep(int value)
			{
				Priority = value;
			}

			public int GetRetryStep()
			{
				return RetryDelay;
			}

			public bool IsConfirmed()
			{
				return isLocked;
			}

			public bool IsCanceled()
			{
				return isLocked;
			}

			private void SetPageIndex(int value)
			{
				Priority = value;
			}

			private void SetRejected(bool value)
			{
				isLocked = value;
			}

			public int GetPageIndex()
			{
				return Priority;
			}

			public int GetPageSize()
			{
				return Priority;
			}

			public int GetWaitSeconds()
			{
				return Priority;
			}

			public bool IsExpired()
			{
				return isLocked;
			}

			/// <summary>
			/// A setter and its same-named getter may use different properties. SetPageSize(5)
			/// stores 5 in RetryDelay, so GetRetryDelay returns 5, while GetPageSize returns
			/// Priority.
			/// </summary>
			private void SetPageSize(int value)
			{
				RetryDelay = value;
			}

			public int GetBatchSize()
			{
				return Priority;
			}

			private void SetBatchSize(int value)
			{
				RetryDelay = value;
			}

			private void SetWaitSeconds(int value)
			{
				Priority = value;
			}

			private void SetExpired(bool value)
			{
				isLocked = value;
			}

			/// <summary>
			/// SetQueueDepth writes Priority, but GetQueueDepth reads RetryDelay, so
			/// SetQueueDepth(3) changes GetRank and not GetQueueDepth.
			/// </summary>
			private void SetQueueDepth(int value)
			{
				Priority = value;
			}

			public int GetQueueDepth()
			{
				return RetryDelay;
			}

			public int GetPriorityLevel()
			{
				return RetryDelay;
			}

			private void SetSilent(bool value)
			{
				isLocked = value;
			}

			public int GetRetryBudget()
			{
				return Priority;
			}

			/// <summary>
			/// SetRetryBudget writes RetryDelay, while GetRetryBudget reads Priority.
			/// </summary>
			private void SetRetryBudget(int value)
			{
				RetryDelay = value;
			}

			public bool IsPaused()
			{
				return isLocked;
			}

			private void SetPriorityLevel(int value)
			{
				RetryDelay = value;
			}

			private void SetCooldown(int value)
			{
				Priority = value;
			}

			private void SetPaused(bool value)
			{
				isLocked = value;
			}

			public bool IsFrozen()
			{
				return isLocked;
			}

			private void SetFrozen(bool value)
			{
				isLocked = value;
			}

			private void SetMaxBatch(int value)
			{
				RetryDelay = value;
			}

			private void SetLastIndex(int value)
			{
				Priority = value;
			}

			public int GetLastIndex()
			{
				return Priority;
			}

			public int GetMaxBatch()
			{
				return Priority;
			}

			public int GetCooldown()
			{
				return Priority;
			}

			private void SetDryRun(bool value)
			{
				isLocked = value;
			}

			public int GetRetryDelay()
			{
				return RetryDelay;
			}

			public bool IsDryRun()
			{
				return isLocked;
			}

			private void SetSkipped(bool value)
			{
				isLocked = value;
			}

			public bool IsSkipped()
			{
				return isLocked;
			}

			private void SetBlocked(bool value)
			{
				isLocked = value;
			}

			/// <summary>
			/// GetBlockedCount reads Priority, but GetSkippedCount and GetErrorCount read
			/// RetryDelay, so the two counts can differ.
			/// </summary>
			public int GetBlockedCount()
			{
				return Priority;
			}

			public int GetSkippedCount()
			{
				return RetryDelay;
			}

			public int GetErrorCount()
			{
				return RetryDelay;
			}

			public bool HasErrors()
			{
				return isLocked;
			}
		}
	}
}
