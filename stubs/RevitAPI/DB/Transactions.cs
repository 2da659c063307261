// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public enum TransactionStatus
	{
		Uninitialized = 0,
		Started = 1,
		RolledBack = 2,
		Committed = 3,
		Pending = 4,
		Error = 5,
		Proceed = 6
	}

	/// <summary>Changes to a document that commit together or roll back to where they started.</summary>
	public class Transaction : IDisposable
	{
		private readonly Document document;
		private TransactionStatus status = TransactionStatus.Uninitialized;
		private int mark;
		private FailureHandlingOptions failureHandlingOptions = new FailureHandlingOptions();

		public Transaction(Document document)
		{
			this.document = document;
		}

		public Transaction(Document document, string name) : this(document)
		{
			Name = name;
		}

		private string Name { get; set; } = string.Empty;
		public bool IsValidObject => true;

		public string GetName() => Name;
		public void SetName(string name) => Name = name;
		public TransactionStatus GetStatus() => status;
		public bool HasStarted() => status == TransactionStatus.Started;
		public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

		public TransactionStatus Start()
		{
			if (status == TransactionStatus.Started)
				throw new Exceptions.InvalidOperationException("The transaction has already been started.");
			if (string.IsNullOrEmpty(Name))
				throw new Exceptions.InvalidOperationException("The transaction has no name.");
			mark = document.JournalMark;
			document.OpenTransactions++;
			return status = TransactionStatus.Started;
		}

		public TransactionStatus Start(string name)
		{
			Name = name;
			return Start();
		}

		public TransactionStatus Commit()
		{
			if (status != TransactionStatus.Started)
				throw new Exceptions.InvalidOperationException("The transaction has not been started.");
			document.OpenTransactions--;
			document.ForgetTo(mark);
			return status = TransactionStatus.Committed;
		}

		public TransactionStatus RollBack()
		{
			if (status != TransactionStatus.Started)
				throw new Exceptions.InvalidOperationException("The transaction has not been started.");
			document.OpenTransactions--;
			document.UndoTo(mark);
			document.ForgetTo(mark);
			return status = TransactionStatus.RolledBack;
		}

		public FailureHandlingOptions GetFailureHandlingOptions() => failureHandlingOptions;
		public void SetFailureHandlingOptions(FailureHandlingOptions options) => failureHandlingOptions = options;

		public void Dispose()
		{
			if (status == TransactionStatus.Started)
				RollBack();
		}
	}

	public class SubTransaction : IDisposable
	{
		private readonly Document document;
		private TransactionStatus status = TransactionStatus.Uninitialized;
		private int mark;

		public SubTransaction(Document document)
		{
			this.document = document;
		}

		public TransactionStatus GetStatus() => status;
		public bool HasStarted() => status == TransactionStatus.Started;
		public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

		public TransactionStatus Start()
		{
			if (document.OpenTransactions == 0)
				throw new Exceptions.InvalidOperationException("A sub-transaction can only be started inside an open transaction.");
			mark = document.JournalMark;
			return status = TransactionStatus.Started;
		}

		public TransactionStatus Commit()
		{
			if (status != TransactionStatus.Started)
				throw new Exceptions.InvalidOperationException("The sub-transaction has not been started.");
			return status = TransactionStatus.Committed;
		}

		public TransactionStatus RollBack()
		{
			if (status != TransactionStatus.Started)
				throw new Exceptions.InvalidOperationException("The sub-transaction has not been started.");
			document.UndoTo(mark);
			return status = TransactionStatus.RolledBack;
		}

		public void Dispose()
		{
			if (status == TransactionStatus.Started)
				RollBack();
		}
	}

	/// <summary>Transactions that are kept or undone as one.</summary>
	public class TransactionGroup : IDisposable
	{
		private readonly Document document;
		private TransactionStatus status = TransactionStatus.Uninitialized;
		private int mark;

		public TransactionGroup(Document document)
		{
			this.document = document;
		}

		public TransactionGroup(Document document, string name) : this(document)
		{
			Name = name;
		}

		private string Name { get; set; } = string.Empty;
		public bool IsFailureHandlingForcedModal { get; set; }
		public string GetName() => Name;
		public void SetName(string name) => Name = name;
		public TransactionStatus GetStatus() => status;
		public bool HasStarted() => status == TransactionStatus.Started;
		public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

		public TransactionStatus Start()
		{
			mark = document.JournalMark;
			// the group keeps the journal of its transactions until it ends
			document.OpenTransactions++;
			return status = TransactionStatus.Started;
		}

		public TransactionStatus Start(string name)
		{
			Name = name;
			return Start();
		}

		private TransactionStatus End(bool keep)
		{
			if (status != TransactionStatus.Started)
				throw new Exceptions.InvalidOperationException("The transaction group has not been started.");
			document.OpenTransactions--;
			if (!keep)
				document.UndoTo(mark);
			document.ForgetTo(mark);
			return status = keep ? TransactionStatus.Committed : TransactionStatus.RolledBack;
		}

		public TransactionStatus Commit() => End(true);
		public TransactionStatus Assimilate() => End(true);
		public TransactionStatus RollBack() => End(false);

		public void Dispose()
		{
			if (status == TransactionStatus.Started)
				RollBack();
		}
	}

	public class FailureHandlingOptions
	{
		internal IFailuresPreprocessor Preprocessor;
		internal bool ClearAfterRollback;
		internal bool DelayedMiniWarnings;

		public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
		{
			Preprocessor = preprocessor;
			return this;
		}

		public FailureHandlingOptions SetClearAfterRollback(bool clearAfterRollback)
		{
			ClearAfterRollback = clearAfterRollback;
			return this;
		}

		public FailureHandlingOptions SetDelayedMiniWarnings(bool delayedMiniWarnings)
		{
			DelayedMiniWarnings = delayedMiniWarnings;
			return this;
		}

		public IFailuresPreprocessor GetFailuresPreprocessor() => Preprocessor;
	}

	public interface IFailuresPreprocessor
	{
		FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
	}

	public enum FailureProcessingResult
	{
		Continue = 0,
		ProceedWithRollBack = 1,
		ProceedWithCommit = 2,
		WaitForUserInput = 3
	}

	public enum FailureSeverity
	{
		None = 0,
		Warning = 1,
		Error = 2,
		DocumentCorruption = 3
	}

	public class FailureMessageAccessor
	{
		internal FailureMessageAccessor(FailureSeverity severity, string description)
		{
			severity_ = severity;
			description_ = description;
		}

		private readonly FailureSeverity severity_;
		private readonly string description_;
		public FailureSeverity GetSeverity() => severity_;
		public string GetDescriptionText() => description_;
		public ICollection<ElementId> GetFailingElementIds() => new List<ElementId>();
	}

	public class FailuresAccessor
	{
		private readonly List<FailureMessageAccessor> messages = new List<FailureMessageAccessor>();

		internal FailuresAccessor(Document document)
		{
			Document = document;
		}

		public Document Document { get; }
		public IList<FailureMessageAccessor> GetFailureMessages() => messages.ToArray();
		public void DeleteWarning(FailureMessageAccessor failure) => messages.Remove(failure);
		public void DeleteAllWarnings() => messages.RemoveAll(m => m.GetSeverity() == FailureSeverity.Warning);
		public FailureSeverity GetSeverity() => messages.Count == 0 ? FailureSeverity.None : messages[0].GetSeverity();
	}
}
