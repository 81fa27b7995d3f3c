/*
 * Walks the chain of IElParent objects upward through GetParent. It finds the topmost item, the
 * outermost or nearest item of a given type, or the SwiftElConfiguration root.
 */
namespace GALVETIX.Swift.EL.Objects.Validation
{
	using System;
	using Exceptions.RenderExceptions;
    using Properties;

    public static class ElParentExtentions
	{
		/// <summary>
		/// Returns the last non-null item in the chain, which is tParent itself when it has no
		/// parent.
		/// </summary>
		public static IElParent GetRoot(this IElParent tParent)
		{
			IElParent parent = tParent, allPar;
			do
			{
				allPar = parent;
				parent = allPar.GetParent();
			} while (parent != null);

			return allPar;
		}

		/// <summary>
		/// Keeps overwriting the match while walking up, so the outermost matching ancestor wins,
		/// or null if none matches. A type matches when it equals rootType or implements an
		/// interface with rootType's name.
		/// </summary>
		public static IElParent GetRoot(this IElParent tParent, Type rootType)
		{
			if (rootType == null) throw new ArgumentNullException("rootType");

			IElParent out_parent = null;

			IElParent parent = tParent;
			do
			{
				if (parent.GetType() == rootType || parent.GetType().GetInterface(rootType.Name) != null)
				{
					out_parent = parent;
				}

				parent = parent.GetParent();
			} while (parent != null);

			return out_parent;
		}

		/// <summary>
		/// Stops at the nearest match, starting with tParent itself.
		/// </summary>
		public static IElParent GetFirst(this IElParent tParent, Type rootType)
		{
			if (rootType == null) throw new ArgumentNullException("rootType");

			IElParent parent = tParent;
			do
			{
				if (parent.GetType() == rootType || parent.GetType().GetInterface(rootType.Name) != null)
				{ return parent; }
				parent = parent.GetParent();

			} while (parent != null);
			return null;
		}

		public static SwiftElConfiguration GetConfiguration(this IElParent parent)
		{
			if (parent == null) throw new NullParentRenderException();
            if (!(parent.GetRoot(typeof (SwiftElConfiguration)) is SwiftElConfiguration cfg)) throw new NullRootReferenceRenderException(parent);
			return cfg;
		}

		/// <summary>
		/// Does the same lookup as GetConfiguration, but failures come back as an Invalid result
		/// instead of an exception.
		/// </summary>
		public static ValidationInfo TryGetConfiguration(this IElParent m_parent, out SwiftElConfiguration configuration)
		{
			configuration = null;

			if (m_parent == null)
			{ return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_ParentIsNull); }

			configuration = m_parent.GetRoot(typeof(SwiftElConfiguration)) as SwiftElConfiguration;
            if (configuration == null)
            { return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_RootIsNull); }

			return new ValidationInfo(ValidationResults.Success, "");
		}
	}
}
