# make test: builds the program, the stand-ins in stubs/ and the tests, then runs the tests.
# make run:  builds, then starts the program from bin/ with the stand-ins.
BIN		= $(CURDIR)/bin
STUBS	= $(BIN)/libkernel32.so $(BIN)/libuser32.so
PRELOAD	= LD_PRELOAD=$(BIN)/libkernel32.so

.PHONY: build test run clean

# Help > Manual starts the manual as a program: see the execve stand-in in stubs/kernel32.c.
build: $(STUBS)
	xbuild /nologo /verbosity:minimal tests/RalraNia.Tests.csproj
	chmod +x $(BIN)/RalraNia_Manual.pdf

$(BIN)/lib%.so: stubs/%.c
	mkdir -p $(BIN)
	gcc -Wall -shared -fPIC -o $@ $<

test: build
	xvfb-run -a env $(PRELOAD) nunit-console -nologo -noshadow $(BIN)/RalraNia.Tests.dll

run: build
	cd $(BIN) && $(PRELOAD) mono RalraNia.exe

clean:
	rm -rf $(BIN) src/obj tests/obj TestResult.xml
