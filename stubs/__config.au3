; Stand-in for the AutoIt automation system's config, read by the editor from its working folder.
Global Const $AUTOIT_EXE_PATH = "./AutoIt3"
Global Const $AUTOMATION_SYSTEM_PATH = "."
Global Const $USER_COMMAND_PATH = "."
