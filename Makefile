# Builds the editor, its tests and the user32 replacement in stubs/; `make test` also runs the
# tests under Xvfb (Windows Forms needs a display).
XBUILD = xbuild /nologo /verbosity:minimal

build:
	$(XBUILD) tests/AutoActionsEditor.Tests.csproj
	gcc -shared -fPIC -Wall -o stubs/libuser32.so stubs/user32.c -lX11

test: build
	LD_LIBRARY_PATH=$(CURDIR)/stubs timeout 300 xvfb-run -a nunit-console -nologo -noshadow \
		-xml=tests/TestResult.xml tests/bin/Debug/AutoActionsEditor.Tests.dll

.PHONY: build test
