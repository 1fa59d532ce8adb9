// Joins the Windows program's names to the shared logic in DravoTia.exe: staticGlobalConst1 is
// DravoTia.staticGlobalConst, frmDravotia (the form that folderAddUc and OpacityPanel name) is the
// main form DravotiaMainUi, and utilityDravotia (GetOSName for the update check) is pbmActivity.
global using DravoTia;
global using staticGlobalConst1 = DravoTia.staticGlobalConst;
global using frmDravotia = ObreNex.DravotiaMainUi;
global using utilityDravotia = DravoTia.belsaRen.pbmActivity;
