/* Stand-in for the command line entry points of acad.exe / accore.dll (acedCmd, acedInvoke): each call is handed
   to the AutoCAD stand-in (stubs/AutoCAD, StandIn/NativeCommandLine.cs), which set its sinks here. */
typedef int (*command_sink)(void *args);
typedef int (*invoke_sink)(void *args, void **result);

static command_sink on_command;
static invoke_sink on_invoke;

void acadStandInSetSinks(command_sink command, invoke_sink invoke)
{
    on_command = command;
    on_invoke = invoke;
}

int acedCmd(void *args)
{
    return on_command ? on_command(args) : -5001;
}

int acedInvoke(void *args, void **result)
{
    *result = 0;
    return on_invoke ? on_invoke(args, result) : -5001;
}
