/* Stand-in for d3d9.dll, d3dx9_43.dll and d3dCompiler_43.dll: an empty library, only so that the
 * launcher's start-up check (LoadLibrary of each) finds them beside it. */
