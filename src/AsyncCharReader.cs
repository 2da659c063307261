/*
 * Releases the reader's buffers and reader when resources are freed, and reports a level and
 * priority derived from its position and state fields, with fields for a compiled async state
 * machine that yields a nullable bool.
 */
using System;
using System.IO;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace alleBex
{
	internal sealed partial class AsyncCharReader : IAsyncCharSource, ICharStream
	{
		public override void ReleaseResources()
		{
			base.ReleaseResources();
			if (this.Buffer != null)
			{
				EntryReleaser.ec781578376fd168c948ddbd21f788a3d10(this.ecb2775d105481614d83468d1f96b50f890, this.Buffer);
				// Once the buffer has been handed back, the field points at the shared separators
				// value, so this reader no longer refers to it.
				this.Buffer = SeparatorsHolder.Separators;
			}
			if (ReaderChecks.ecba29fe325bd10ea72a42ee8b30aed8440(this))
			{
				TextReader textReader = this.ecefd16e92d0ecc9e8de2e7dd5c9138d8b0;
				if (textReader != null)
				{
					EbonyCompass.ec843db10215560ed680d2d50c030093fc0(textReader);
				}
			}
			CharBuffer<char> charBuffer = this.ecb2775d105481614d83468d1f96b50f890;
			this.ec39b95ceb9519c02ea23c23df11bc73890.ec3dc44bf310d3496cfb6f6baaf53412060(charBuffer);
		}
		
		public bool IsEnabled()
		{
			return StateCodes.GetConstant(101824) != 0;
		}

		public int Priority
		{
			get
			{
				// The constant is used only when the first field and Level are both zero and the
				// cast field differs from the other constant.
				bool flag = this.ecb144a72bfa3865708eaec6b477cf461e0 == 0 && this.Level == 0 && (int)this.ec67a8f4bd198a0d6d92e502cc484325c30 != StateCodes.GetConstant(101828);
				int result;
				if (flag)
				{
					result = StateCodes.GetConstant(101832);
				}
				else
				{
					result = this.ec6996db53990335da5533a018c8ca5f810;
				}
				return result;
			}
		}
		
		public int Level
		{
			get
			{
				// Offset of Position from a stored start, e.g. Position 10 minus 4 gives 6.
				return this.Position - this.ec7c16538d84bf40e23175ffd9ddabba3a0;
			}
		}

		private partial struct FlagWaitState : IAsyncStateMachine
		{
			/// <summary>
			/// Records where the state machine resumes; the awaiter fields keep suspended awaits
			/// across resumptions.
			/// </summary>
			public int State;

			public AsyncTaskMethodBuilder<Nullable<bool>> Builder;

			public AsyncCharReader owner;

			public CancellationToken cancellationToken;

			private ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter boolAwaiter;

			private BigInteger number;

			private bool flag;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter plainAwaiter;
		}
	}
}
