/*
 * Starts the mod loader once from a file-based program referencing the project.
 */
#:project ../src/ZalroRo.csproj
ZalroRo.ModLoaderMain.Start();
