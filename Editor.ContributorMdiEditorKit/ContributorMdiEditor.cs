/*
 * Answers condition tag, variable and target queries by handing whichever file package is active
 * at call time to PackageDocumentController, so results follow the current package. Several
 * methods return a fallback when no package is active (white, false, null or the caller's
 * default), while others pass a null package straight through. Startup skips the licensing wizard
 * when the startup URL is a review package. The language skin lookup always returns the given
 * default, and the start pane is limited to Open and New.
 */
using System.Collections.Generic;

using TELTATRO.CommonInterfacesKit;
using TELTATRO.CatapultProjectKit;
using TELTATRO.AppKit;
using TELTATRO.XmlMdiEditorKit;
using TELTATRO.CoreKit;
using System.Drawing;

namespace Editor.ContributorMdiEditorKit
{
  public class ContributorMdiEditor : XmlMdiEditor, IConditionTagProvider, ILanguageSkinProvider, IVariableProvider, IVariableSource
  {
    public ContributorMdiEditor() : base ()
    {
    }

    /// <summary>
    /// Fixed at 2 for every instance rather than derived from any state.
    /// </summary>
    public override int PaneVersionWpf
    {
      get { return 2; }
    }

    /// <summary>
    /// StartUpUrl is checked for null before HasExtensionIn, so a launch with no startup URL falls
    /// through to the base license flow.
    /// </summary>
    protected override bool RunSharedLicenseController()
    {
      /*
       * No wizard when things are dropped on the Contributor, e.g. review packages.
       * */
      if(StartUpUrl != null && StartUpUrl.HasExtensionIn(FileExtensions.LingoReviewPackage))
      {
        // A review package opened at startup enters review mode without the wizard, and that
        // call's result becomes this method's result.
        return Application.Shared.LicenseController.StartNoWizardReviewMode(this);
      }
      else
      {
        return base.RunSharedLicenseController();
      }
    }

    #region IConditionTagProvider Members

    public StringList SelectConditionTags(StringList current, object refw, out bool success)
    {
      IFilePackage package = ActiveFilePackage;
      return PackageDocumentController.SelectConditionTags(package, current, refw, out success);
    }

    /// <summary>
    /// Same as the overload above, but action is passed by ref so the controller's value reaches
    /// the caller.
    /// </summary>
    public StringList SelectConditionTags(StringList current, object refw, ref string action, out bool success)
    {
      IFilePackage package = ActiveFilePackage;
      return PackageDocumentController.SelectConditionTags(package, current, refw, ref action, out success);
    }

    public IUrl GetUserConditionTagExpressionsFile()
    {
      IFilePackage package = ActiveFilePackage;
      return PackageDocumentController.GetUserConditionTagExpressionsFile(package);
    }

    public StringList GetConditionTags()
    {
      IFilePackage package = ActiveFilePackage;
      return PackageDocumentController.GetConditionTags(package);
    }

    /// <summary>
    /// With no active package the colour is white and the controller is not asked.
    /// </summary>
    public Color GetConditionTagBackgroundColor(string longname)
    {
      IFilePackage package = ActiveFilePackage;
      if (package == null)
        return Color.White;

      return PackageDocumentController.GetConditionTagBackgroundColor(package, longname);
    }

    public bool GetConditionTagDefaultState(string longname)
    {
      IFilePackage package = ActiveFilePackage;
      if (package == null)
        return false;

      return PackageDocumentController.GetConditionTagDefaultState(package, longname);
    }

    /// <summary>
    /// The package is only tested for null; the lookup goes by url alone, so with a package active
    /// the result does not depend on which one.
    /// </summary>
    public StringList GetConditionsForFile(IUrl url)
    {
      IFilePackage package = ActiveFilePackage;
      if (package == null)
        return null;

      return PackageDocumentController.GetConditionsForFile(url);
    }

    public StringList GetAllConditionsForFile(IUrl url)
    {
      IFilePackage package = ActiveFilePackage;
      if (package == null)
        return null;

      return PackageDocumentController.GetAllConditionsForFile(url);
    }

    /// <summary>
    /// Unlike the guarded methods, a null active package is passed on to the controller here.
    /// </summary>
    public IUrl ConditionTagSetFolder
    {
      get
      {
        IFilePackage package = ActiveFilePackage;
        return PackageDocumentController.ConditionTagSetFolder(package);
      }
    }

    public UrlList CollectConditionTagSets()
    {
      IFilePackage package = ActiveFilePackage;
      if (package == null)
        return null;

      return PackageDocumentController.CollectConditionTagSets(package);
    }

    /// <summary>
    /// def is both the result when no package is active and the fallback forwarded to the
    /// controller.
    /// </summary>
    public string LookupConditionBackgroundColor(string tag, string def)
    {
      IFilePackage package = ActiveFilePackage;
      if (package == null)
        return def;

      return PackageDocumentController.LookupConditionBackgroundColor(package, tag, def);
    }
    #endregion

    #region ILanguageSkinProvider Members

    /// <summary>
    /// lang and path are ignored, so every call returns defValue.
    /// </summary>
    public string GetLanguageSkinProperty(string lang, string path, string defValue)
    {
      return defValue;
    }

    #endregion

    #region IVariableProvider Members
    public string PickVariable(string current, object refw, out bool success)
    {
      IFilePackage package = ActiveFilePackage;
      return PackageDocumentController.PickVariable(package, current, refw, out success);
    }

    public void EditVariableSet(string longname)
    {
      IFilePackage package = ActiveFilePackage;
      PackageDocumentController.EditVariableSet(package, longname);
    }

    /// <summary>
    /// Along with the package, the controller gets the contained editor that is active at call
    /// time.
    /// </summary>
    public string LookupVariable(string set, string name)
    {
      IFilePackage package = ActiveFilePackage;
      TELTATRO.AppKit.Editor editor = InvokeFindActiveContainedEditor();
      return PackageDocumentController.LookupVariable(package, editor, set, name);
    }

    public string GetVariableValue(string longname)
    {
      IFilePackage package = ActiveFilePackage;
      TELTATRO.AppKit.Editor editor = InvokeFindActiveContainedEditor();
      return PackageDocumentController.GetVariableValue(package, editor, longname);
    }
    #endregion

    public override Dictionary<string, string> GetTargetConditionalExpressions()
    {
      IFilePackage package = ActiveFilePackage;
      return PackageDocumentController.GetTargetConditionalExpressions(package);
    }

    public override StringList GetTargetNames()
    {
      IFilePackage package = ActiveFilePackage;
      return PackageDocumentController.GetTargetNames(package);
    }

    /// <summary>
    /// The base view is built first, then the shared CommonViewModel is changed: Open and New are
    /// appended in that order and templates and video tutorials are hidden.
    /// </summary>
    protected override IPaneView NewStartPaneView(Pane pane)
    {
      IPaneView res = base.NewStartPaneView(pane);
      CommonViewModel.GettingStartedGallery.GalleryItemDataCollection.Add(CommonViewModel.Open);
      CommonViewModel.GettingStartedGallery.GalleryItemDataCollection.Add(CommonViewModel.New);
      CommonViewModel.HasProjectTemplates = false;
      CommonViewModel.HasVideoTutorials = false;
      return res;
    }
  }
}
